/*
 * Adds 1-based paging to IQueryable: pageSize 20 with pageIndex 3 skips 40 rows and takes 20.
 */
using System.Linq;

namespace WMSPDA.Common
{
    public static class PagingExtensions
    {
        /// <summary>
        /// 取第 pageIndex 页（从 1 开始）
        /// </summary>
        public static IQueryable<T> GetPageSize<T>(this IQueryable<T> query, int pageSize, int pageIndex)
        {
            return query.Skip((pageIndex - 1) * pageSize).Take(pageSize);
        }
    }
}
