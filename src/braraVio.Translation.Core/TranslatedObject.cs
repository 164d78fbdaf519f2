/*
 * Holds one interface object of the translated application with its caption, tag and up to two
 * parser requests, and derives from them a background colour per slot marking whether translation
 * is still needed. Setting Prq1 or Prq2 stores the request, records it once as the original, and
 * recomputes the matching colour. Setting Tag records the first tag as TagOriginal and also
 * rewrites BackgroundColor1, so whichever of Tag and Prq1 is set last decides that colour.
 * TreeObjects lets objects nest into a tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using braraVio.Interop.DbServer;

namespace braraVio.Translation.Core
{
   public class TranslatedObject
   {
      private string _name;
      private string _identifier;
      private string _stringValue;
      private ParserRequest _prq1 = null;
      private ParserRequest _prq2 = null;
      private ParserRequest _prqOriginal1 = null;
      private ParserRequest _prqOriginal2 = null;
      private string _tagOriginal = null;
      private string _caption = null;
      private string _tag = null;
      private string _bgcolor1 = null;
      private string _bgcolor2 = null;
      private string _prqName1 = null;
      private string _prqName2 = null;
      private List<TranslatedObject> _treeObjects = null;
      public ObjectType TranslatedObjType;
      public object TranslatedObj;

      public string Name
      {
         get { return this._name; }
         set { this._name = value; }
      }

      public string Identifier
      {
         get { return this._identifier; }
         set { this._identifier = value; }
      }
      public string StringValue
      {
         get { return this._stringValue; }
         set { this._stringValue = value; }
      }
      public ParserRequest Prq1
      {
         get { return _prq1; }
         set
         {
            // Reassigning the current request is ignored, so the colour is only recomputed when
            // the request changes.
            if (_prq1 != value)
            {
               _prq1 = value;
               // PrqOriginal1 keeps only its first non-null value, so this preserves the earliest
               // request after later changes.
               this.PrqOriginal1 = value;
               BackgroundColor1 = BgColorFromPrq(value);
            }
         }
      }

      public ParserRequest Prq2
      {
         get { return _prq2; }
         set
         {
            if (_prq2 != value)
            {
               _prq2 = value;
               this.PrqOriginal2 = value;
               BackgroundColor2 = BgColorFromPrq(value);
            }
         }
      }

      public ParserRequest PrqOriginal1
      {
         get { return _prqOriginal1; }
         set
         {
            // Set-once: later assignments, including null, are dropped, so the original survives
            // edits made through Prq1.
            if (this._prqOriginal1 == null && value != null)
            {
               _prqOriginal1 = value;
            }
         }
      }

      public ParserRequest PrqOriginal2
      {
         get { return _prqOriginal2; }
         set
         {
            if (this._prqOriginal2 == null && value != null)
            {
               _prqOriginal2 = value;
            }
         }
      }
      public string TagOriginal
      {
         get {
            // Reports empty rather than null until a first tag has been recorded.
            if (_tagOriginal == null)
               return String.Empty;
            else
               return _tagOriginal;
         }
         set {
            // Only the first assignment sticks, and since the Tag setter never passes null, the
            // first Tag fixes it.
            if (_tagOriginal == null)
               _tagOriginal = value; }
      }
      public string Caption
      {
         get { return this._caption; }
         set { this._caption = value; }
      }
      public string Tag
      {
         get
         {
            return _tag;
         }
         set
         {
            // Null and empty both become an empty string, so Tag is never null once set.
            string tagValue = String.Empty;
            if (!String.IsNullOrEmpty(value))
               tagValue = value;
            _tag = tagValue;
            TagOriginal = tagValue;
            // An empty tag needs translating unless the caption is exactly "..."; this overwrites
            // any colour Prq1 set.
            if (String.IsNullOrEmpty(_tag) && Caption != "...")
               BackgroundColor1 = ObjColor.Translate;
            else
               BackgroundColor1 = ObjColor.Done;
         }
      }

      public string PrqName1
      {
         get { return this._prqName1; }
         set { this._prqName1 = value; }
      }

      public string PrqName2
      {
         get { return this._prqName2; }
         set { this._prqName2 = value; }
      }

      public List<TranslatedObject> TreeObjects
      {
         get { return this._treeObjects; }
         set { this._treeObjects = value; }
      }
      public string BackgroundColor1
      {
         get { return this._bgcolor1; }
         set { this._bgcolor1 = value; }
      }
      public string BackgroundColor2
      {
         get { return this._bgcolor2; }
         set { this._bgcolor2 = value; }
      }

      /// <summary>
      /// An empty literal or a call to Translation( is done, and a single literal without inner
      /// quotes such as "Save" needs translating. An expression like "Save " &amp; x starts with a
      /// quote but does not end with one, so it falls to TranslateMaybe. Expressions without any
      /// quote are done.
      /// </summary>
      private string BgColorFromPrq(ParserRequest prq)
      {
         if (prq == null)
            return ObjColor.Done;
         else if (prq.Expression.Contains("Translation(") || prq.Expression == "\"\"")
            return ObjColor.Done;
         else if (prq.Expression.StartsWith("\"") && prq.Expression.EndsWith("\"")
            && !prq.Expression.Substring(1, prq.Expression.Length - 2).Contains("\""))
            return ObjColor.Translate;
         else if (prq.Expression.Contains("\""))
            return ObjColor.TranslateMaybe;
         else
            return ObjColor.Done;
      }
   }
}
