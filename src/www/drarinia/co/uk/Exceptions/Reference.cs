namespace LiveEventLogListener.www.drarinia.co.uk.Exceptions {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1378")]
    public delegate void RecordExceptionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
