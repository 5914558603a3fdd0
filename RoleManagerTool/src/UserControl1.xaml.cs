/*
 * Shows a paged list of strings as a drop-down, with a label for the current choice and a
 * collapsible panel holding a list box plus first, back, next and last buttons. Assigning
 * ContentList resets the source to a page, fills the list box and writes TotalCount, StartCount
 * and EndCount into the PageableComboBoxDataBinding that serves as LayoutRoot's data context. Each
 * paging handler moves the source first, recomputes the shown range from its page sizes, reloads
 * the list and switches the visual state. PageSize has to be set before ContentList, because the
 * setter reads it.
 */
#pragma warning disable 1591

namespace RoleManagerTool {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    
    
    public partial class UserControl1 : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Set while the pointer is over the control; while true, the DropdownOpen setter does
        /// nothing.
        /// </summary>
        private bool _skip;
        
        private MidaTra.RoleManagerTool.IPagedEnumerable<string> _contentList;
        
        private bool _dropDownOpen;
        
        private int _pageSize = 20;
        
        public event SelectionChangedEventHandler SelectionChanged;
        
        public UserControl1() {
            this.InitializeComponent();
        }
        
        public int PageSize {
            set { _pageSize = value; }
        }
        
        public MidaTra.RoleManagerTool.IPagedEnumerable<string> ContentList { 
			get {
				return _contentList;
			}
			set {
				_contentList = value;
				PageableComboBoxDataBinding _data = LayoutRoot.DataContext as PageableComboBoxDataBinding;
				// With 45 items and a page size of 20, this gives TotalCount 45, StartCount 1 and
				// EndCount 20 in state PagingFirst. With 20 or fewer items the range covers the
				// whole list and paging is hidden.
				if (_contentList.Count > _pageSize) {
					_data.TotalCount = _contentList.Count;
					_data.StartCount = 1;
					_data.EndCount = _pageSize;
					VisualStateManager.GoToState(this, "PagingFirst", true);
					_contentList.FirstPage();
				} else {
					_data.TotalCount = _contentList.Count;
					_data.StartCount = 1;
					_data.EndCount = _contentList.Count;
					VisualStateManager.GoToState(this, "PagingNone", true);
					_contentList.PageDown();
				}
				LoadContent();
			}
		}

        public object SelectedItem {
            get {
                return this.list_combo.SelectedItem;
            }
			set {
                this.list_combo.SelectedItem = value;
                this.label_combo.Content = value;
            }
        }

        public int SelectedIndex {
            get {
                return this.list_combo.SelectedIndex;
            }
			set {
                this.list_combo.SelectedIndex = value;
				if (value < 0) {
					this.label_combo.Content = "";
				}
            }
        }

		public bool DropdownOpen {
			get { return _dropDownOpen; }
			set {
				if (_skip) {
					return;
				}
				_dropDownOpen = value;
				if (value == true) {
					stack_dropdown.Visibility = Visibility.Visible;
					list_combo.Focus();
				} else {
					stack_dropdown.Visibility = Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Only the first page starts with one blank entry, so a blank can be chosen. Empty strings
		/// from the source are skipped, so that entry is the only blank.
		/// </summary>
		private void LoadContent() {
			list_combo.Items.Clear();
			if (_contentList.IsFirstPage) {
				list_combo.Items.Add("");
			}
			foreach (string item in _contentList.CurrentPage) {
				if (item != "") {
					list_combo.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Ignores the -1 index that Items.Clear raises while reloading. For a real choice it shows
		/// the text, closes the panel and raises SelectionChanged with null event args.
		/// </summary>
		private void list_combo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (list_combo.SelectedIndex >= 0) {
				label_combo.Content = "";
				label_combo.Content = list_combo.SelectedItem.ToString();
				stack_dropdown.Visibility = Visibility.Collapsed;
				if (SelectionChanged != null) {
					SelectionChanged(this, null);
				}
			}
		}

		private void btn_drop_Click(object sender, RoutedEventArgs e) {
			if (stack_dropdown.Visibility == Visibility.Collapsed) {
				stack_dropdown.Visibility = Visibility.Visible;
				list_combo.Focus();
			} else {
				stack_dropdown.Visibility = Visibility.Collapsed;
			}
		}

		private void image_first_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			PageableComboBoxDataBinding _data = LayoutRoot.DataContext as PageableComboBoxDataBinding;
			_contentList.FirstPage();
			_data.StartCount = 1;
			_data.EndCount = _pageSize;
			LoadContent();
			VisualStateManager.GoToState(this, "PagingFirst", true);
		}

		private void image_back_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			PageableComboBoxDataBinding _data = LayoutRoot.DataContext as PageableComboBoxDataBinding;
			// The size of the page being left is read before PageUp, because the last page can be
			// shorter than the page size. With 45 items on 41–45, the range becomes 21–40.
			int currentPageCount = _contentList.CurrentPage.Count();
			_contentList.PageUp();
			_data.StartCount = _data.StartCount - _pageSize;
			_data.EndCount = _data.EndCount - currentPageCount;
			LoadContent();
			if (_contentList.IsFirstPage) {
				VisualStateManager.GoToState(this, "PagingFirst", true);
			} else {
				VisualStateManager.GoToState(this, "PagingMiddle", true);
			}
		}

		private void image_next_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			PageableComboBoxDataBinding _data = LayoutRoot.DataContext as PageableComboBoxDataBinding;
			_contentList.PageDown();
			// The new range starts after the old end and spans the actual size of the new page.
			// From 21–40, a last page of 5 items gives 41–45.
			_data.StartCount = _data.EndCount + 1;
			_data.EndCount = _data.StartCount + _contentList.CurrentPage.Count() - 1;
			LoadContent();
			if (_contentList.IsLastPage) {
				VisualStateManager.GoToState(this, "PagingLast", true);
			} else {
				VisualStateManager.GoToState(this, "PagingMiddle", true);
			}
		}

		private void image_last_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			PageableComboBoxDataBinding _data = LayoutRoot.DataContext as PageableComboBoxDataBinding;
			_contentList.LastPage();
			// The start is worked back from the total: 45 − 5 + 1 = 41.
			_data.StartCount = _contentList.Count - _contentList.CurrentPage.Count() + 1;
			_data.EndCount = _contentList.Count;
			LoadContent();
			VisualStateManager.GoToState(this, "PagingLast", true);
		}

		/// <summary>
		/// Lets outside code close the drop-down through DropdownOpen only while the pointer is
		/// outside the control.
		/// </summary>
		private void UserControl_MouseEnter(object sender, MouseEventArgs e) {
			_skip = true;
		}

		private void UserControl_MouseLeave(object sender, MouseEventArgs e) {
			_skip = false;
		}

		private void label_combo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (stack_dropdown.Visibility == Visibility.Collapsed) {
				stack_dropdown.Visibility = Visibility.Visible;
				list_combo.Focus();
			} else {
				stack_dropdown.Visibility = Visibility.Collapsed;
			}
		}
    }
}
#pragma warning restore 1591
