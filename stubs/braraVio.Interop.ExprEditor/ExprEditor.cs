// Stand-in for the host application's expression editor (COM component braraVio.Interop.ExprEditor);
// see README "Stand-ins". The user edits the expression text in an input box; Cancel (or an emptied
// text) raises the COM error the editor reports for a dialog closed without OK.
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace braraVio.Interop.ExprEditor
{
    public interface ExprEditor
    {
        void ShowDialog(int ownerHandle, ref string expression, object database, object context, string title,
            bool option1, bool option2, bool option3, bool option4);
    }

    public class ExprEditorClass : ExprEditor
    {
        /// <summary>HRESULT of a dialog closed with Cancel or the X button (0x80045001).</summary>
        public const int Cancelled = unchecked((int)0x80045001);

        /// <summary>
        /// Shows the expression for editing and returns the edited text in <paramref name="expression"/>.
        /// The database, the context and the four options do not change what the input box offers.
        /// </summary>
        public void ShowDialog(int ownerHandle, ref string expression, object database, object context, string title,
            bool option1, bool option2, bool option3, bool option4)
        {
            string result = Interaction.InputBox("Expression:", title, expression);
            if (result.Length == 0)
                throw new COMException("The expression editor was cancelled.", Cancelled);
            expression = result;
        }
    }
}
