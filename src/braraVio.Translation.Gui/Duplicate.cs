/*
 * Pairs one translation with the translations that duplicate it. The single-argument constructor
 * leaves Duplicates null, so readers must handle a missing list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using braraVio.Translation.Core;

namespace braraVio.Translation.Gui
{
    internal class Duplicate
    {
        public Core.Translation Original { get; set; }
        public IEnumerable<Core.Translation> Duplicates { get; set; }

        public Duplicate(Core.Translation original)
        {
            Original = original;
        }

        public Duplicate(Core.Translation original, IEnumerable<Core.Translation> duplicates)
        {
            Original = original;
            Duplicates = duplicates;
        }
    }
}
