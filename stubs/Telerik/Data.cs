// Stand-in for the Telerik WPF controls: aggregate functions of grid columns; see README "Stand-ins".
using System.Collections;
using System.Linq;

namespace Telerik.Windows.Data
{
    /// <summary>A value computed over the rows of a grid, shown after its caption in the grid's footer.</summary>
    public abstract class AggregateFunction
    {
        public string Caption { get; set; }

        internal abstract object Compute(IEnumerable items);
    }

    public class CountFunction : AggregateFunction
    {
        internal override object Compute(IEnumerable items)
        {
            return items.Cast<object>().Count();
        }
    }
}
