/*
 * Provides tree nodes that hold their children in an untyped ArrayList. TreeObjectWithChildren is
 * a base whose constructors create an empty list. CollectionItems is a TranslatedObject grouping
 * node whose constructors each create their own list and fill different subsets of name, tag and
 * caption, request-slot names, a shared list of translated objects, and the icon path. None of
 * them sets ItemColor.
 */
using System.Dynamic;
using System.Collections;
using System.Collections.Generic;

namespace braraVio.Translation.Core
{
	public class TreeObjectWithChildren<T> : TreeObject
	{
		ArrayList children;

		public TreeObjectWithChildren()
		{
		  Children = new ArrayList();
		}

		/// <summary>
		/// Chaining to this() creates Children before Name is assigned.
		/// </summary>
		public TreeObjectWithChildren(string name) : this() 
		{
		  Name = name;
		}

		public ArrayList Children { get => children; set => children = value; }
	}

	public class CollectionItems : TranslatedObject
	{
		ArrayList children;
		string iconPath;
		string itemColor;

		public ArrayList Children 
		{ 
			get => children; 
			set => children = value; 
		}
		public string IconPath
		{
			get => iconPath;
			set => iconPath = value;
		}
		public string ItemColor
		{
			get => itemColor;
			set => itemColor = value;
		}

		// Constructor for Table Collection items
		public CollectionItems(string name,string iconPath)
		{
		  Name = name;
		  Children = new ArrayList();
		  IconPath = iconPath;
		}

		// Constructor for Panel Sheets Children 
		public CollectionItems(string name, string tag, string caption, string iconPath, bool vba)
		{
		  Name = name;
		  Children = new ArrayList();
		  IconPath = iconPath;
		  this.Caption = caption;
		  this.Tag = tag;
		}

		// Constructor for ListColumn and Panel CHildren
		public CollectionItems(string name, string prqName1, string prqName2, string iconPath)
		{
		  Name = name;
		  Children = new ArrayList();
		  PrqName1 = prqName1;
		  PrqName2 = prqName2;
		  IconPath = iconPath;
		}

		// Constructor for Table Collection Children containing a list of fields/indexes
		public CollectionItems(string name, List<TranslatedObject> translatedObjects, string prqName1, string iconPath)
		{
		  Name = name;
		  Children = new ArrayList();
		  TreeObjects = translatedObjects;
		  PrqName1 = prqName1;
		  IconPath = iconPath;
		}

		// Constructor for Subform Children
		public CollectionItems(string name, List<TranslatedObject> translatedObjects, string prqName1, string prqName2, string iconPath)
		{
		  Name = name;
		  Children = new ArrayList();
		  TreeObjects = translatedObjects;
		  PrqName1 = prqName1;
		  PrqName2 = prqName2;
		  IconPath = iconPath;
		}
	}
}
