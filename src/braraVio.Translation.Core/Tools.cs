/*
 * Static helpers that match object names to add-ons by an upper-case prefix, check property names
 * for a translatable suffix, and take the left part of a string.
 */
using System.Linq;
using System.Collections.Generic;

namespace braraVio.Translation.Core
{
	/// <summary>
	/// This contains a set of common/shared functions that are used by the various tasks, run by the app
	/// </summary>
	public class Tools
  {
	  public static bool BelongToAddOn(string objName, string addOn, List<string> addOnList, bool allowNoPrefix, 
    bool ignoreAllowNoPrefix)
    {
      if (objName == null)
        objName = string.Empty;

      bool hasNoAddOnPrefix = string.IsNullOrEmpty(addOnList.Where(s => objName.ToUpper().StartsWith(s + "_"))
                                                      .FirstOrDefault<string>());
      bool belongsToAddOn = objName.ToUpper().StartsWith(addOn + "_");
      bool isAddOnEmpty = string.IsNullOrEmpty(addOn);
      bool isObjNameNotEmpty = !string.IsNullOrEmpty(objName);

      // The name is upper-cased but the prefixes are not, so addOn and the list entries match only
      // in upper case; for example, crm_Customer with addOn CRM gives CRM_CUSTOMER, which starts
      // with CRM_, so the result is true. An empty name returns allowNoPrefix.
      if (isObjNameNotEmpty)
        if (isAddOnEmpty)
          return hasNoAddOnPrefix && (allowNoPrefix ? true : ignoreAllowNoPrefix);
        else
          return belongsToAddOn || (hasNoAddOnPrefix && allowNoPrefix);
      else
        return allowNoPrefix;
    }

    public static bool IsPropertyTranslatable(string propertyName)
    {
      if (string.IsNullOrEmpty(propertyName))
        return false;

      // The first underscore must be at index 2 or later: AB_Description passes with the suffix
      // description, while A_Name, _x and names with no underscore return false.
      if (propertyName.IndexOf("_") < 2)
        return false;

      string prop = propertyName.Substring(propertyName.IndexOf("_") + 1);
      if (TranslatablePropertyNames().Contains(prop.ToLower()))
        return true;
      return false;
    }

    public static string Left(string text, int length)
    {
      if (length < 0)
        throw new System.ArgumentOutOfRangeException("length", length, "length must be > 0");
      // A length of 0 returns an empty string without reading text; Left("abcdef", 3) gives abc.
      if (length == 0 || text.Length == 0)
        return "";
      if (text.Length <= length)
        return text;

      return text.Substring(0, length);
    }

    private static List<string> TranslatablePropertyNames()
    {
      return new List<string> { "description", "author", "name", "supportinfo", "vendorurl", "copyright" };
    }
  }
}
