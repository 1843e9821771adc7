/*
 * Shows serializable child controls as collapsible pages of a Telerik RadPageView and serializes
 * them under a "list" node with a title attribute. Callers add children through AddUserControl,
 * then call CalculateContainerHeightAllCollapsed and ExpandTheFirstPage. After that, each change
 * in page visibility resizes the view through ResizeRepeater and reports the new height through
 * OnResizeContainer. Label and arrow clicks on children are forwarded through OnClickLabel and
 * OnClickArrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	public partial class ucPrintableRepeater : cSerializableControl
	{
		#region declarations
		public event TextEnterHandler OnFieldEnter;
		public event ClickLabelHandler OnClickLabel;
		public event ClickArrowHandler OnClickArrow;
		public event ResizeContainerHandler OnResizeContainer;

		private object _objectType = null;
		private bool _bolIsReadOnly = false;
		private bool _isLoaded = false;
		private string _strTitle = string.Empty;
		private int _iCollapsedHeight = 45;
		/// <summary>
		/// Header height per page; once Title is set empty it drops to 13 and nothing in this class
		/// raises it again.
		/// </summary>
		private int _iPageHeaderHeight = 32;
		private ICommonClass _commonClassParent = null;
		private System.ComponentModel.IContainer components = null;
		private ToolTip ToolTip;
		private RadPageView container;
		#endregion

		public delegate void TextEnterHandler(ComplexDataTypeID fieldType, string text);

		public delegate void ClickLabelHandler(object sender, EventArgs e);
		public delegate void ClickArrowHandler(object sender, EventArgs e);
		public delegate void ResizeContainerHandler(int pHeight);

		private struct ToolTipTextes
		{
			public const string AJOUTER_MASCULIN = "Ajouter un ";
			public const string AJOUTER_FEMININ = "Ajouter une ";
			public const string SUPPRIMER_MASCULIN = "Supprimer un ";
			public const string SUPPRIMER_FEMININ = "Supprimer une ";
		}

		#region init
		public ucPrintableRepeater()
		{
			InitializeComponent();
			// Detaches these handlers from the control's drag events; removing a delegate that was
			// never attached has no effect.
			this.DragDrop -= new DragEventHandler(OnDragDrop);
			this.DragEnter -= new DragEventHandler(OnDragEnter);
			this.DragLeave -= new EventHandler(OnDragLeave);
		}

		public ucPrintableRepeater(bool pBolIsReadonly) : this()
		{
			_bolIsReadOnly = pBolIsReadonly;
		}
		#endregion

		#region evenement
		private void composantTextEnter(ComplexDataTypeID fieldType, string text)
		{
			if (OnFieldEnter != null)
			{
				OnFieldEnter(fieldType, text);
			}
		}

		private void ClickLabel(object sender, EventArgs e)
		{
			if (OnClickLabel != null)
			{
				OnClickLabel(sender, e);
			}
		}

		private void ClickArrow(object sender, EventArgs e)
		{
			if (OnClickArrow != null)
			{
				OnClickArrow(sender, e);
			}
		}

		/// <summary>
		/// The height is recomputed before OnResizeContainer fires, so listeners receive the
		/// updated container height.
		/// </summary>
		private void PageResize(object sender, EventArgs e)
		{
			ResizeRepeater();
			if (OnResizeContainer != null)
			{
				OnResizeContainer(container.Height);
			}
		}

		private void container_PageExpanding(object sender, RadPageViewCancelEventArgs e)
		{
		}

		private void container_PageCollapsing(object sender, RadPageViewCancelEventArgs e)
		{
		}

		private void container_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
		{
			// pas de changement lors du chargement
			if (_isLoaded)
			{
				// Checked only once ExpandTheFirstPage has set _isLoaded, so CommonClassParent and
				// its SectionParent.FormFrom must be set by then.
				int formHeight = _commonClassParent.SectionParent.FormFrom.GetFormHeight();

				// on empêche le changement si la hauteur est suppérieure à la hauteur max
				// si la page est contenue, il ne faut pas empêcher le changement
				if ((formHeight >= 31000) && (!e.Page.IsContentVisible))
				{
					// Example: at a form height of 31500, selecting a collapsed page is cancelled
					// but selecting an expanded one goes through; below 31000 every change is
					// allowed.
					e.Cancel = true;
				}
			}
		}

		private void container_SelectedPageChanged(object sender, EventArgs e)
		{
			SetPageViewTitle();
		}
		#endregion

		#region proprietes
		public ICommonClass CommonClassParent
		{
			get{ return _commonClassParent; }
			set{ _commonClassParent = value; }
		}

		public object ObjectType
		{
			get { return _objectType;}
			set { _objectType = value;}
		}

		public string Title
		{
			get { return _strTitle;}
			set
			{
				_strTitle = value;
				// Set Title before calling CalculateContainerHeightAllCollapsed, which reads the
				// header height.
				if (string.IsNullOrEmpty(value))
					_iPageHeaderHeight = 13;

				SetPageViewTitle();
			} 
		}
		/// <summary>
		/// Obtient ou definit si le UC est en mode lecture seul
		/// </summary>
		public bool BolIsReadOnly
		{
			get { return _bolIsReadOnly; }
			set { _bolIsReadOnly = value; }
		}
		#endregion

		#region methodes publiques
		private void ResizeRepeater()
		{
			// Example: a collapsed height of 45 and two expanded pages 100 high give 45 + 105 +
			// 105 = 255; collapsed pages add nothing and the width is kept.
			int hauteur = _iCollapsedHeight;
			int space = 5;
			foreach (RadPageViewPage page in container.Pages)
			{
				if (page.IsContentVisible)
				{
					hauteur += page.Height + space;
				}
			}
			container.Size = new System.Drawing.Size(container.Width, hauteur);
		}

		public void CalculateContainerHeightAllCollapsed()
		{
			// Example: 3 pages with 32-pixel headers give 32 * 3 + 26 = 122; the page count is
			// read now, so call this after the last page is added.
			this._iCollapsedHeight = _iPageHeaderHeight * container.Pages.Count + 26;
		}

		/// <summary>
		/// Expands and selects the page at the last index, the last one added, then recomputes the
		/// height; nothing happens when there are no pages, and any exception inside is swallowed.
		/// </summary>
		public void ExpandTheFirstPage()
		{
			if (container.Pages.Count > 0)
			{
				try
				{
					// Set before the selection so the height check in
					// container_SelectedPageChanging already applies to it.
					this._isLoaded = true;
					container.Pages[container.Pages.Count - 1].IsContentVisible = true;
					container.SelectedPage = container.Pages[container.Pages.Count - 1];
					PageResize(null, null);
				}
				catch
				{
				}
			}
		}

		public void AddUserControl(cSerializableControl pControl, string pStrTitle)
		{
			pControl.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(this.ClickLabel);
			pControl.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(this.ClickArrow);
			// Each page starts at the container width and grows or shrinks with its child;
			// VisibleChanged re-runs the height calculation whenever the page is shown or hidden.
			RadPageViewPage newPage = new RadPageViewPage();
			newPage.Size = new Size(container.Width, newPage.Height);
			newPage.AutoSize = true;
			newPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			newPage.Text = pStrTitle;
			newPage.Controls.Add(pControl);
			newPage.VisibleChanged += new EventHandler(this.PageResize);
			container.Pages.Add(newPage);
		}

		private void SetPageViewTitle()
		{
			// Takes the root's first child as the explorer bar and that bar's second child as the
			// title label; if either cast fails the title stays unchanged.
			RadPageViewExplorerBarElement viewParent = container.RootElement.Children[0] as RadPageViewExplorerBarElement;
			if (viewParent != null)
			{
				RadPageViewLabelElement title = viewParent.Children[1] as RadPageViewLabelElement;
				if (title != null)
				{
					title.Text = _strTitle;
				}
			}
		}
		#endregion

		#region methode cSerializableControl
		public override string TagName
		{
			get { return "list";}
		}

		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			RadPageViewExplorerBarElement viewParent = container.RootElement.Children[0] as RadPageViewExplorerBarElement;
			// Uses the same element path as SetPageViewTitle but without null checks; every
			// control on every page must be a cSerializableControl or the foreach cast throws
			// InvalidCastException.
			AddAttributeToNode(pSerialisedNode, "title", (viewParent.Children[1] as RadPageViewLabelElement).Text);
			foreach (RadPageViewPage page in container.Pages)
			{
				foreach (cSerializableControl control in page.Controls)
				{
					control.Serialize(pSerialisedNode);
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Exceptions from disposing the page view or the base control are swallowed.
			try
			{
				container.Dispose();
				base.Dispose(disposing);
			}
			catch
			{}
		}
	}
}
