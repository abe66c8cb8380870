/*
 * Compiles script source in memory with the CodeDOM compilers for Visual Basic or C#. The language
 * overload only picks a provider and passes it to the provider overload, which does the compiling.
 * CompileAndExecute uses the C# path and turns the first compile error into an exception.
 */
using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace LiveEventLogListener.Scripting
{
    public class ScriptCompiler
    {
        public enum AvailableLanguages
        {
            VisualBasic,
            CSharp
        }

        /// <summary>
        /// An enum value outside the two cases throws before any compiling is done.
        /// </summary>
        public static CompilerResults CompileScript(string Source, string Reference, AvailableLanguages Language)
        {
            CodeDomProvider Provider;
            switch (Language)
            {
                case AvailableLanguages.VisualBasic:
                    Provider = new VBCodeProvider();
                    break;
                case AvailableLanguages.CSharp:
                    Provider = new CSharpCodeProvider();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Language", Language, "Invalid Language Specified");
            };
            return CompileScript(Source, Reference, Provider);
        }

        public static CompilerResults CompileScript(string Source, string Reference, CodeDomProvider Provider)
        {
            ICodeCompiler Compiler = Provider.CreateCompiler();
            CompilerParameters Params = new CompilerParameters();
            Params.GenerateExecutable = false;
            // The assembly is built in memory only, with no executable and no debug information,
            // so no output file is left behind.
            Params.GenerateInMemory = true;
            Params.IncludeDebugInformation = false;

            // These two references are added on every compile; a script needing any other assembly
            // must pass it as Reference.
            Params.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            Params.ReferencedAssemblies.Add("System.dll");
            // A null or empty Reference adds nothing, so callers may pass either when no extra
            // assembly is needed.
            if (null != Reference && 0 != Reference.Length)
            {
                Params.ReferencedAssemblies.Add(Reference);
            }

            return Compiler.CompileAssemblyFromSource(Params, Source);
        }

        /// <summary>
        /// Compiles as C# and throws ArgumentException naming ScriptSource for the first error;
        /// when there are only warnings or no errors it returns without throwing.
        /// </summary>
        public static void CompileAndExecute(string ScriptSource, string reference)
        {
            CompilerResults r = CompileScript(ScriptSource, reference, AvailableLanguages.CSharp);
            if (0 != r.Errors.Count)
            {
                foreach (CompilerError e in r.Errors)
                {
                    // Warnings pass; the first error is thrown, so a script that does not compile
                    // is not taken for one that did.
                    if (!e.IsWarning)
                    {
                        throw new ArgumentException(e.ToString(), "ScriptSource");
                    }
                }
            }
        }
    }
}
