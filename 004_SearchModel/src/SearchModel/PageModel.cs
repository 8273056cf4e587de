/*
 * Paging state: a 1-based page, the page size, and the totals a query sets.
 */
namespace SearchModel
{
    public class PageModel
    {
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public int RecordCount { get; set; }
        public int PageCount { get; set; }
    }
}
