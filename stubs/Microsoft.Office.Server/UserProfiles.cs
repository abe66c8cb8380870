// Stand-in for Microsoft.Office.Server user profiles (SharePoint 2007), which no registry serves: the
// profiles are the UserProfile elements of the SharePoint stand-in's farm file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Xml.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace Microsoft.Office.Server
{
    /// <summary>The context of a site's shared services: the farm the site belongs to.</summary>
    public class ServerContext
    {
        internal readonly XElement Farm;

        private ServerContext(XElement farm)
        {
            Farm = farm;
        }

        public static ServerContext GetContext(SPSite site)
        {
            return new ServerContext(FarmFile.Root);
        }
    }
}

namespace Microsoft.Office.Server.UserProfiles
{
    public class UserProfileManager
    {
        private readonly XElement _farm;

        public UserProfileManager(ServerContext context)
        {
            _farm = context.Farm;
        }

        /// <summary>The profile whose Sid matches the binary SID given.</summary>
        public UserProfile GetUserProfile(byte[] sid)
        {
            string text = new SecurityIdentifier(sid, 0).Value;
            XElement x = _farm.Elements("UserProfile").FirstOrDefault(e => e.Str("Sid") == text);
            if (null == x)
                throw new ArgumentException("No user profile for " + text);
            return new UserProfile(this, x);
        }

        /// <summary>The profile properties: every property that a profile of the farm has.</summary>
        public PropertyCollection Properties
        {
            get { return new PropertyCollection(_farm.Elements("UserProfile").Elements("Property").Where(p => p.Str("Section") == null)); }
        }

        /// <summary>The profile properties together with the section headers.</summary>
        public PropertyCollection PropertiesWithSection
        {
            get { return new PropertyCollection(_farm.Elements("UserProfile").Elements("Property")); }
        }
    }

    public class UserProfile : IEnumerable
    {
        private readonly XElement _x;

        internal UserProfile(UserProfileManager manager, XElement x)
        {
            ProfileManager = manager;
            _x = x;
        }

        public UserProfileManager ProfileManager { get; private set; }

        public long ID
        {
            get { return long.Parse(_x.Str("ID") ?? "0"); }
        }

        /// <summary>The profile's values: property name to value.</summary>
        public IDictionaryEnumerator GetEnumerator()
        {
            Hashtable values = new Hashtable();
            foreach (XElement p in _x.Elements("Property"))
                values[p.Str("Name")] = p.Str("Value");
            return values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Property
    {
        internal Property(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }
    }

    /// <summary>Profile properties by name, each once.</summary>
    public class PropertyCollection : IEnumerable
    {
        private readonly List<Property> _properties;

        internal PropertyCollection(IEnumerable<XElement> properties)
        {
            _properties = properties.GroupBy(p => p.Str("Name")).Select(g => new Property(g.Key, g.First().Str("DisplayName") ?? g.Key)).ToList();
        }

        public int Count
        {
            get { return _properties.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _properties.GetEnumerator();
        }
    }
}
