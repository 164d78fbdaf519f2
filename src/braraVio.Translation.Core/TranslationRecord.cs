using System.Collections;
using System.Collections.Generic;

namespace braraVio.Translation.Core
{
  /// <summary>
  /// Model class for a translation
  /// </summary>
  /// <seealso cref="Translation" />
  public class TranslationRecord : Translation
  {
    /// <summary>
    /// Gets or sets the translation.
    /// </summary>
    /// <value>The translation.</value>
    public IList<string> Translation
    {
      get
      {
        return translation;
      }
    }

    private List<string> translation = new List<string>();
  }
}
