// Stand-in for the VBA user form controls (Microsoft.Vbe.Interop.Forms); see README "Stand-ins".
using System.Collections.Generic;

namespace Microsoft.Vbe.Interop.Forms
{
    public class UserForm
    {
        public UserForm() { Controls = new Controls(this); }

        public Controls Controls { get; }
        internal VBComponent Component { get; set; }
    }

    public class Controls
    {
        private readonly UserForm _form;
        private readonly List<Control> _items = new List<Control>();

        internal Controls(UserForm form) { _form = form; }

        public int Count => _items.Count;
        // Zero-based, as on a user form.
        public object Item(int index) => _items[index];
        public Control Add(Control control) { control.Form = _form; _items.Add(control); return control; }
    }

    // A control of any other kind (e.g. a text box); the kinds with a caption derive from it.
    public class Control
    {
        private string _tag = "";

        public string Name { get; set; }
        // Writing the tag changes the live form and marks its module unsaved.
        public string Tag { get => _tag; set { _tag = value; if (Form?.Component != null) Form.Component.Saved = false; } }
        internal UserForm Form { get; set; }
    }

    public class CheckBox : Control { public string Caption { get; set; } }
    public class CommandButton : Control { public string Caption { get; set; } }
    public class Frame : Control { public string Caption { get; set; } }
    public class Label : Control { public string Caption { get; set; } }
    public class OptionButton : Control { public string Caption { get; set; } }
}
