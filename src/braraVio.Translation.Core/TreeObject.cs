/*
 * Holds only a name for an entry in an object tree.
 */
namespace braraVio.Translation.Core
{
   public class TreeObject
   {
      private string _name;
      public string Name
      {
         get { return this._name; }
         set { this._name = value; }
      }
   }
}
