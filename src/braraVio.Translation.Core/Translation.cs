/*
 * Represents one translation entry: an identifier, add-on, descriptions and a text per culture,
 * with PrimaryCulture and SecondaryCulture selecting two of those texts for editing. Each tracked
 * setter compares the old and new values and, on a change, calls OnPropertyChanged, which marks
 * the entry dirty and raises PropertyChanged for bound views. The constructor fills defaults
 * through those setters and then clears the dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;

namespace braraVio.Translation.Core
{
   public class Translation : INotifyPropertyChanged
   {
      private string _identifier;
      private string _addOn;
      private string _description;
      private string _techDescription;
      private Dictionary<CultureInfo, string> _translations;
      private bool _isDirty;

      public Translation()
      {
         this.Identifier = string.Empty;
         this.AddOn = string.Empty;
         this.Description = string.Empty;
         this.TechDescription = string.Empty;
         // Starts empty, so a culture must be added as a key before the primary or secondary text
         // is read or written.
         this.Translations = new Dictionary<CultureInfo, string>();
         // The setters above fire OnPropertyChanged because each field moves from null to empty,
         // which sets IsDirty; this resets it so a fresh entry starts clean.
         this._isDirty = false;
      }

      // Properties for Primary and Secondary Culture
      public CultureInfo PrimaryCulture { get; set; }
      public CultureInfo SecondaryCulture { get; set; }

      // Primary and Secondary Translation Properties
      public string PrimaryTranslation
      {
         get
         {
            // Indexing the dictionary throws if PrimaryCulture is not a key or is null.
            return this.Translations[this.PrimaryCulture];
         }
         set
         {
            // The setter reads before writing, so it too needs the culture to be present already;
            // unchanged text raises no notification.
            if (this.Translations[this.PrimaryCulture] != value)
            {
               this.Translations[this.PrimaryCulture] = value;
               this.OnPropertyChanged("PrimaryTranslation");
            }
         }
      }
      public string SecondaryTranslation
      {
         get
         {
            return this.Translations[this.SecondaryCulture];
         }
         set
         {
            if (this.Translations[this.SecondaryCulture] != value)
            {
               this.Translations[this.SecondaryCulture] = value;
               this.OnPropertyChanged("SecondaryTranslation");
            }
         }
      }

      public string Id { get; private set; }
      public string Identifier
      {
         get
         {
            return this._identifier;
         }
         set
         {
            if (this._identifier != value)
            {
               this._identifier = value;
               this.OnPropertyChanged("Identifier");
            }
         }
      }
      public string AddOn
      {
         get
         {
            return this._addOn;
         }
         set
         {
            if (this._addOn != value)
            {
               this._addOn = value;
               this.OnPropertyChanged("AddOn");
            }
         }
      }
      public string Description
      {
         get
         {
            return this._description;
         }
         set
         {
            if (this._description != value)
            {
               this._description = value;
               this.OnPropertyChanged("Description");
            }
         }
      }
      public string TechDescription
      {
         get
         {
            return this._techDescription;
         }
         set
         {
            if (this._techDescription != value)
            {
               this._techDescription = value;
               this.OnPropertyChanged("TechDescription");
            }
         }
      }
      public Dictionary<CultureInfo, string> Translations
      {
         get
         {
            return this._translations;
         }
         set
         {
            // Replacing the dictionary raises no notification and leaves IsDirty unchanged, unlike
            // the other setters.
            if (this._translations != value)
            {
               this._translations = value;
            }
         }
      }

      public bool IsDirty
      {
         get
         {
            return this._isDirty;
         }
         private set
         {
            this._isDirty = value;
         }
      }

      public bool IsNew
      {
         get
         {
            // An entry counts as new while its Id is null or empty.
            return String.IsNullOrEmpty(this.Id);
         }
      }

      private void OnPropertyChanged(string propertyName)
      {
         // Marks dirty before notifying, so handlers already see IsDirty as true; nothing here
         // clears it again.
         this.IsDirty = true;
         if (this.PropertyChanged != null)
         {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
         }
      }


      public event PropertyChangedEventHandler PropertyChanged;
   }
}
