/*
 * Exception for a translation that cannot be found, carrying the identifier of the missing
 * translation in TranslationId alongside the usual message and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace braraVio.Translation.Core.Exceptions
{
   [Serializable]
   public class TranslationNotFoundException : Exception
   {
      private string _translationId;
      public string TranslationId
      {
         get { return this._translationId; }
         private set { this._translationId = value; }
      }
      public TranslationNotFoundException(string id) : base()
      {
         this.TranslationId = id;
      }
      public TranslationNotFoundException(string message, string id) : base(message)
      {
         this.TranslationId = id;
      }
      public TranslationNotFoundException(string message, Exception inner, string id) : base(message, inner)
      {
         this.TranslationId = id;
      }

      /// <summary>
      /// Restores the base exception state and TranslationId from serialized data.
      /// </summary>
      protected TranslationNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
      {
         this.TranslationId = info.GetString("TranslationId");
      }

      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);
         info.AddValue("TranslationId", this.TranslationId);
      }
   }
}
