// Stand-in for SharePoint's stsadm command-line program, which does not run here. It holds a small
// table of operations written for it: "-help <operation>" prints an operation's usage with its
// -parameter names; "-o <operation> -parameter value ..." checks the required parameters and
// reports success, or prints an error and exits with 1. It changes nothing.
using System;
using System.Linq;

static class Program
{
    private sealed class Operation
    {
        public string Name, Summary;
        public string[] Required, Optional, Flags;
    }

    private static Operation Op(string name, string summary, string[] required, string[] optional = null, string[] flags = null)
    {
        return new Operation { Name = name, Summary = summary, Required = required, Optional = optional ?? new string[0], Flags = flags ?? new string[0] };
    }

    /// <summary>
    /// Only these fourteen operations exist here; the real stsadm has far more, which this stub
    /// turns away as unknown operations.
    /// </summary>
    private static readonly Operation[] Operations =
    {
        Op("addsolution", "adds a solution package to the farm's solution store", new[] { "filename" }, new[] { "lcid" }),
        Op("deploysolution", "deploys a solution from the store to the farm's servers", new[] { "name" }, new[] { "url", "time" }, new[] { "immediate", "local", "allowgacdeployment", "force" }),
        Op("retractsolution", "retracts a deployed solution", new[] { "name" }, new[] { "url", "time" }, new[] { "immediate", "local" }),
        Op("deletesolution", "removes a solution from the store", new[] { "name" }, null, new[] { "override" }),
        Op("enumsolutions", "lists the solutions in the store", new string[0]),
        Op("activatefeature", "activates a feature at a site or web", new[] { "name" }, new[] { "url" }, new[] { "force" }),
        Op("deactivatefeature", "deactivates a feature at a site or web", new[] { "name" }, new[] { "url" }, new[] { "force" }),
        Op("backup", "backs up a site collection to a file", new[] { "url", "filename" }, null, new[] { "overwrite" }),
        Op("restore", "restores a site collection from a backup file", new[] { "url", "filename" }, null, new[] { "overwrite" }),
        Op("createsite", "creates a site collection", new[] { "url", "owneremail" }, new[] { "ownerlogin", "title", "sitetemplate" }),
        Op("deletesite", "deletes a site collection", new[] { "url" }),
        Op("enumsites", "lists the site collections of a web application", new[] { "url" }),
        Op("getproperty", "shows a farm or web application property", new[] { "propertyname" }, new[] { "url" }),
        Op("setproperty", "sets a farm or web application property", new[] { "propertyname", "propertyvalue" }, new[] { "url" }),
    };

    private static Operation Find(string name)
    {
        return Operations.FirstOrDefault(o => o.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    private static void Usage(Operation op)
    {
        Console.WriteLine("Operation " + op.Name + ": " + op.Summary);
        foreach (string p in op.Required)
        {
            Console.WriteLine("\t-" + p + " <" + p + ">\t(required)");
        }
        foreach (string p in op.Optional)
        {
            Console.WriteLine("\t-" + p + " <" + p + ">");
        }
        foreach (string p in op.Flags)
        {
            Console.WriteLine("\t-" + p);
        }
    }

    private static int Fail(string message, Operation op)
    {
        Console.WriteLine("Error: " + message);
        if (op != null)
        {
            Usage(op);
        }
        return 1;
    }

    static int Main(string[] args)
    {
        if (args.Length < 2 || (args[0] != "-help" && args[0] != "-o"))
        {
            Console.WriteLine("Usage: stsadm -o <operation> [parameters] | stsadm -help <operation>");
            Console.WriteLine("Operations: " + string.Join(", ", Operations.Select(o => o.Name)));
            return args.Length == 1 && args[0] == "-help" ? 0 : 1;
        }
        Operation op = Find(args[1]);
        if (op == null)
        {
            return Fail("unknown operation '" + args[1] + "'.", null);
        }
        if (args[0] == "-help")
        {
            Usage(op);
            return 0;
        }
        // Parameters are "-name value" pairs, except the flags, which stand alone.
        for (int i = 2; i < args.Length; i++)
        {
            string name = args[i].TrimStart('-').ToLowerInvariant();
            if (!args[i].StartsWith("-") || !op.Required.Concat(op.Optional).Concat(op.Flags).Contains(name))
            {
                return Fail("unknown parameter '" + args[i] + "' for operation " + op.Name + ".", op);
            }
            if (!op.Flags.Contains(name) && (++i >= args.Length || args[i].StartsWith("-")))
            {
                return Fail("parameter -" + name + " needs a value.", op);
            }
        }
        foreach (string p in op.Required)
        {
            if (!args.Skip(2).Any(a => a.Equals("-" + p, StringComparison.OrdinalIgnoreCase)))
            {
                return Fail("missing required parameter -" + p + " for operation " + op.Name + ".", op);
            }
        }
        Console.WriteLine("Operation " + op.Name + " completed successfully.");
        return 0;
    }
}
