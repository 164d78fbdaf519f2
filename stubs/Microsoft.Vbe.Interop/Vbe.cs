// Stand-in for the VBA IDE object model (Microsoft.Vbe.Interop); see README "Stand-ins".
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Vbe.Interop
{
    public class VBProject : VBIDE.VBProject
    {
        public VBComponents VBComponents { get; } = new VBComponents();
        VBIDE.VBComponents VBIDE.VBProject.VBComponents => VBComponents;
    }

    // One object serves as both Microsoft.Vbe.Interop.VBComponents and VBIDE.VBComponents.
    public class VBComponents : VBIDE.VBComponents
    {
        private readonly List<VBComponent> _items = new List<VBComponent>();

        public VBComponent Add(VBComponent component) { _items.Add(component); return component; }
        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    // A module; with a Forms.UserForm as Designer it is a user form and has the properties Tag and Caption.
    public class VBComponent
    {
        public VBComponent(string name, Forms.UserForm designer = null)
        {
            Name = name;
            Designer = designer;
            Properties = new Properties(this);
            if (designer != null)
            {
                designer.Component = this;
                Properties.Add("Tag", "");
                Properties.Add("Caption", name);
            }
        }

        public string Name { get; set; }
        // False after a property or a control of the form changed.
        public bool Saved { get; set; } = true;
        public object Designer { get; }
        public Properties Properties { get; }
    }

    public class Properties
    {
        private readonly VBComponent _parent;
        private readonly List<Property> _items = new List<Property>();

        internal Properties(VBComponent parent) { _parent = parent; }

        public Property Item(string name) => _items.First(p => string.Equals(p.Name, name, System.StringComparison.OrdinalIgnoreCase));
        internal void Add(string name, object value) => _items.Add(new Property(_parent, name, value));
    }

    public class Property
    {
        private readonly VBComponent _parent;
        private object _value;

        internal Property(VBComponent parent, string name, object value) { _parent = parent; Name = name; _value = value; }

        public string Name { get; }
        public object Value { get => _value; set { _value = value; _parent.Saved = false; } }
    }
}
