// Stand-in for the PagedList package, which is not served here: only ToPagedList, doing the real
// paging of a sequence, and the page figures that the list views show.
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    /// <summary>
    /// One page of a sequence: its rows, its number (from 1) and how many pages there are.
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public PagedList(IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            var all = superset?.ToList() ?? new List<T>();
            PageNumber = pageNumber;
            PageCount = (all.Count + pageSize - 1) / pageSize;
            AddRange(all.Skip((pageNumber - 1) * pageSize).Take(pageSize));
        }

        public int PageNumber { get; }
        public int PageCount { get; }
    }

    public static class PagedListExtensions
    {
        public static PagedList<T> ToPagedList<T>(this IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            return new PagedList<T>(superset, pageNumber, pageSize);
        }
    }
}
