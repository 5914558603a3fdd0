using System;
using System.Collections;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool
{
    /// <summary>
    /// Provides basic interface for enumerable with the ability to navigate
    /// between pages. 
    /// </summary>
    /// <typeparam name="T">Type of enumerable's element.</typeparam>
    public interface IPagedEnumerable<out T> : IDisposable, IEnumerable<T>
    {
        /// <summary>
        /// Moves to previous page; if already on the top-most page, does nothing.
        /// </summary>
        /// <returns></returns>
        void PageUp();

        /// <summary>
        /// Returns current page:
        /// Domain: enumerable or nothing;
        /// </summary>
        IEnumerable<T> CurrentPage { get; }

        /// <summary>
        /// Moves to next page; if already on the last page, does nothing.
        /// </summary>
        /// <returns></returns>
        void PageDown();

        /// <summary>
        /// Go to first page
        /// </summary>
        void FirstPage();

        /// <summary>
        /// Go to last page
        /// </summary>
        /// <returns></returns>
        void LastPage();

        /// <summary>
        /// True if the current page is the first page
        /// </summary>
        bool IsFirstPage { get; }
        /// <summary>
        /// True if no element follows the current page.
        /// </summary>
        bool IsLastPage { get; }

        /// <summary>
        /// Number of elements in the enumerable
        /// </summary>
        int Count { get; }        

        /// <summary>
        /// Number of pages in the enumerable
        /// </summary>
        int PageCount { get; }

        /// <summary>
        /// Gets default page size for the paged enumerable
        /// </summary>
        int PageSize { get; }
        /// <summary>
        /// Moves to the page with the given number. Pages are numbered from zero, and FirstPage
        /// goes to page 0.
        /// </summary>
        void GoToPage(int nPageno);
    }
}
