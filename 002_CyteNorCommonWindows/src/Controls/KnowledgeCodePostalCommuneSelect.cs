/*
 * A designer-visible selection control that derives from BaseCodePostalCommuneSelect and supplies
 * the location data source that type requests. The source is held in one private field. That field
 * is exposed twice: read-only through the protected override and readable and writable through a
 * public property. Callers must assign LocationDataSource, since the field starts out null.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

using CyteNor.Common.Data;
namespace CyteNor.Common.Windows.Controls
{
   [Description("Look for the matching zip code (resp. city name) of a city name (resp. zip code)")]
   [DesignerCategory("CyteNor.Common.Knowledge.Controls")]
   [ToolboxBitmap(typeof(KnowledgeCodePostalCommuneSelect), "CyteNor")]
   public class KnowledgeCodePostalCommuneSelect : BaseCodePostalCommuneSelect
   {
      #region Private variables ########################################################################################

      /// <summary>
      /// Backing store shared by both data-source properties; it stays null until a caller sets
      /// LocationDataSource.
      /// </summary>
      private ILocationDataSource __LocationDataSource = null;

      #endregion //=======================================================================================================
      #region Constructor ##############################################################################################

      public KnowledgeCodePostalCommuneSelect()
      {
         InitializeComponent();
      }

      #endregion
      #region External properties ######################################################################################

      /// <summary>
      /// Satisfies the base type's protected member by returning the same field the public property
      /// writes, so both properties always agree.
      /// </summary>
      [Browsable(false)]
      protected override ILocationDataSource _LocationDataSource
      { get { return __LocationDataSource; } }

      /// <summary>
      /// Hidden from the Properties window, so the source can only be assigned in code.
      /// </summary>
      [Browsable(false)]
      public ILocationDataSource LocationDataSource
      {
         get { return __LocationDataSource; }
         set { __LocationDataSource = value; }
      }

      #endregion
      #region Component Designer generated code ########################################################################

      private IContainer components = null;

      /// <summary>
      /// Disposes the designer container only on an explicit dispose, then lets the base release
      /// its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         { components.Dispose(); }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new Container();
      }

      #endregion
   }
}
