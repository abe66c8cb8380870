namespace LiveEventLogListener.www.drarinia.co.uk.Version {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1378")]
    public delegate void LatestCompletedEventHandler(object sender, LatestCompletedEventArgs e);
}
