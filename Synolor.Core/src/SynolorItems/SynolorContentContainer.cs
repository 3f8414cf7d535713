/*
 * Base types for parsed content: a leaf item fixes its Name and Class at construction, and a
 * container is a list of items with its own Name and Class. The parameterless container is named
 * "Container" with an empty class, while subclasses such as paragraphs pass their own name.
 */
using System.Collections.Generic;

namespace Synolor.Core.SynolorItems
{
    public abstract class SynolorItem : ISynolorItem
    {
        protected SynolorItem(string name, string classType)
        {
            Name = name;
            Class = classType;
        }

        public string Name { get; private set; }
        public string Class { get; private set; }
    }

    public class SynolorContentItemContainer : List<ISynolorItem>, ISynolorItemContainer
    {
        private readonly string _name;
        private readonly string _class;

        public SynolorContentItemContainer()
        {
            _name = "Container";
            _class = string.Empty;
        }
        public SynolorContentItemContainer(string name, string classType)
        {
            _name = name;
            _class = classType;
        }

        public string Name { get { return _name; } }
        public string Class { get { return _class; } }
    }
}
