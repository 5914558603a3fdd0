using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MidaTra.RoleManagerTool
{
    /// <summary>
    /// Paged view over an enumerable
    /// </summary>
    /// <typeparam name="T">Type of elements in the enumerable</typeparam>
    public class PagedEnumerable<T> : IPagedEnumerable<T>
    {
        /// <summary>
        /// Source enumerable
        /// </summary>
        private IEnumerable<T> _src;

        /// <summary>
        /// Elements of the current page, plus one following element if there is one
        /// </summary>
        private List<T> _current;

        /// <summary>
        /// Current page
        /// </summary>
        public int PageNo
        {
            get { return _pageNo; }
            set { _pageNo = value; }
        }
        /// <summary>
        /// -1 means no page is loaded. In that state IsFirstPage and IsLastPage are both false, and
        /// PageUp or PageDown loads page 0.
        /// </summary>
        private int _pageNo = -1;

        /// <summary>
        /// Default page size
        /// </summary>
        private int _pageSize; 

        /// <summary>
        /// Total element count in _src: -1 means not known in advance
        /// </summary>
        private int _count = -1;

        /// <summary>
        /// Constructs a new paged enumerable from an enumerable given the page size provided and element count in
        /// enumerable (if known in advance)
        /// </summary>
        /// <param name="source">Source enumerable</param>
        /// <param name="pageSize">Default page size</param>
        /// <param name="count">Total number of elements in enumerable int</param>
        public PagedEnumerable(IEnumerable<T> source, int pageSize = 64, int count = -1)
        {
            if(pageSize < 1) throw new ArgumentOutOfRangeException("pageSize must be > 0");
            if(source == null) throw new ArgumentNullException("source");
            // preserve the source if the source is already a paged enumerable:
            // helps us to create another iteration over this enumerable
            var source_as_paged = source as PagedEnumerable<T>;
            // Unwrapping a paged source makes the new instance read the underlying source
            // directly. This avoids stacking one wrapper on another.
            this._src = (source_as_paged != null) 
                ? source_as_paged._src 
                : source;
            this._pageSize = pageSize;
            this._current = null;
            // An explicit non-negative count wins. Otherwise a count already computed by the paged
            // source is reused.
            this._count = ((source_as_paged != null) && (count < 0)) 
                ? source_as_paged._count 
                : count;
        }

        /// <summary>
        /// Moves to previous page; if already on the top-most page, does nothing.
        /// </summary>
        public void PageUp()
        {
            // IsFirstPage is false before any page is loaded, so this path can also load page 0.
            if (IsFirstPage) return;

            // if in the middle of the enumeration
            if (_pageNo > 0) PageIn(_pageNo - 1);
            else PageIn(0);
        }

        /// <summary>
        /// Moves to next page; if already on the last page, does nothing.
        /// </summary>
        /// <returns></returns>
        public void PageDown()
        {
            // if at the end of the page, do nothing
            if (IsLastPage) return;

            // if we are somewhere in the middle of the iteration
            if (_pageNo >= 0) PageIn(_pageNo + 1);
            else PageIn(0);
        }

        /// <summary>
        /// Releases the current page and the reference to the source enumerable
        /// </summary>
        public void Dispose()
        {
            if (_current != null)
            {
                _current.Clear();
                _current = null;
            }
                
            // drop the reference to the source enumerable
            if (_src != null) _src = null;
        }

        /// <summary>
        /// Enumerates all elements of the source enumerable.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the whole source, not the current page. After Dispose the source is null,
            // so this call throws.
            return _src.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _src.GetEnumerator();
        }

        private bool PageIn(int pageNo)
        {
            if (pageNo < 0) throw new ArgumentOutOfRangeException("pageNo must be non-negative");
            // The same page is not read again. Any other page re-enumerates the source from the
            // start.
            if (pageNo == _pageNo) return true;
            // One element past the page is fetched, so IsLastPage can tell whether another page
            // follows without counting the source. For example, with pageSize 64, page 2 skips 128
            // elements and takes 65.
            var enumerable_part = (pageNo > 0) 
                ? _src.Skip(pageNo * _pageSize).Take(_pageSize + 1)
                : _src.Take(_pageSize + 1);
            _current = enumerable_part.ToList();
            _pageNo = pageNo;
            return true;
        }

        public void FirstPage()
        {
            PageIn(0);
        }

        public void GoToPage(int PageNo)
        {
            PageIn(PageNo);            
        }

        /// <summary>
        /// Total count of elements that the page enumerator iterates over.
        /// </summary>
        public int Count
        {
            get
            {
                // The source is enumerated once and the result is cached. Later changes to the
                // source do not update the count.
                if (_count < 0) _count = _src.Count();
                return _count;
            }
        }
        
        public int PageCount
        {
            get
            {
                int count = Count;
                // This is ceiling division. For example, 130 elements with pageSize 64 give 2 + 1
                // = 3 pages. An empty source still reports 1 page, so LastPage loads page 0
                // instead of -1, which would throw.
                count = count / _pageSize + ((count % _pageSize) > 0 ? 1 : 0);
                return count <= 0 ? 1 : count;
            }
        }

        public void LastPage()
        {
            // PageCount reads Count, which can enumerate the whole source if the count is not yet
            // known.
            PageIn(PageCount - 1);
        }

        /// <summary>
        /// This is false while no page is loaded, because _pageNo is then -1.
        /// </summary>
        public bool IsFirstPage { get { return _pageNo == 0; } }

        /// <summary>
        /// True if a page is loaded and no element follows it.
        /// </summary>
        public bool IsLastPage { get { return !((_current == null) || (_current.Count > _pageSize)); } }

        /// <summary>
        /// Default page size of the paged enumerable
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
        }

        /// <summary>
        /// Gets the page contents: a plain enumerable, IEnumerable<T>
        /// </summary>
        public IEnumerable<T> CurrentPage
        {
            get {
                // This is null before the first page is loaded. Take hides the extra element that
                // was fetched past the page.
                return (_current == null)
                    ? null
                    : _current.Take(_pageSize);
            }
        }
    }

    public static class PagedEnumerableExtensions
    {
        /// <summary>
        /// Transforms direct enumerable into paged enumerable with the default page size and later page access
        /// </summary>
        /// <param name="me">Direct enumerable obtained by any means</param>
        /// <param name="pageSize">Default page size for paged enumerable</param>
        /// <param name="count">Expected number of elements in the enumerable, can be -1 if count is unknown in advance</param>
        /// <returns>Paged enumerable</returns>
        public static IPagedEnumerable<T> ToPaged<T>(this IEnumerable<T> me, int pageSize = 64, int count = -1, bool copy = false)
        {
            // if the current enumerable is already a paged enumerable, don't recreate it unnecessary
            var me_as_paged = me as IPagedEnumerable<T>;

            // if we have a request to duplicate our working list and/or source enumerable and start enumerating from the beginning
            if(copy) me = me.ToList();

            // if we already have a paged enumerable with the same page size and count in advance, 
            // don't recreate it unnecessary
            else if((me_as_paged != null) && (me_as_paged.PageSize == pageSize) && (count < 0))
                return me_as_paged;

            // For a paged source with no count given, this reads its Count, which may enumerate
            // the source. When copy is set, the count still comes from the original paged
            // instance, since me_as_paged was taken before the copy.
            return new PagedEnumerable<T>(me, pageSize, (count < 0) && (me_as_paged != null) ? me_as_paged.Count : count);
        }
    }
}
