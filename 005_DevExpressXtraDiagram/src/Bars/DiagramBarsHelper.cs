/*
 * Builds the diagram control's default bars by handing groups of bar creators to a runtime bars
 * generator. Six static arrays group the creators by tab: Home, Insert, Design, View, image format
 * and container format. AddDefaultBars empties a shared static list, puts a group holding only an
 * unpaged-bar creator first, and then appends the six arrays with Home last. It passes each group
 * to the generator in list order, between BeginAddNewBars and EndAddNewBars.
 */
using System.Collections.Generic;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Design;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraDiagram.Bars {
	class DiagramBarsHelper {
		static readonly ControlCommandBarCreator[] HomeBarCreators = new ControlCommandBarCreator[] { 
			new DiagramClipboardBarCreator(),
			new DiagramFontBarCreator(),
			new DiagramParagraphBarCreator(),
			new DiagramToolsBarCreator(),
			new DiagramShapeStylesBarCreator(),
			new DiagramArrangeBarCreator()
		};
		static readonly ControlCommandBarCreator[] InsertBarCreators = new ControlCommandBarCreator[] { 
			new DiagramDiagramPartsBarCreator()
		};
		static readonly ControlCommandBarCreator[] DesignBarCreators = new ControlCommandBarCreator[] { 
			new DiagramPageSetupBarCreator(),
			new DiagramThemesBarCreator(),
			new DiagramOptionsBarCreator(),
			new DiagramTreeLayoutBarCreator()
		};
		static readonly ControlCommandBarCreator[] ViewBarCreators = new ControlCommandBarCreator[] { 
			new DiagramShowBarCreator(),
			new DiagramZoomBarCreator()
		};
		static readonly ControlCommandBarCreator[] FormatImageBarCreators = new ControlCommandBarCreator[] { 
			new DiagramImageTools_ArrangeBarCreator(),
			new DiagramImageTools_PictureBarCreator()
		};
		static readonly ControlCommandBarCreator[] FormatContainerBarCreators = new ControlCommandBarCreator[] { 
			new DiagramContainerSizeBarCreator(),
			new DiagramContainerStylesBarCreator()
		};
		/// <summary>
		/// Static list shared by every call to AddDefaultBars; it only holds the groups for the run
		/// in progress.
		/// </summary>
		static List<ControlCommandBarCreator[]> creatorsArrayCollectionCore = new List<ControlCommandBarCreator[]>();
		/// <summary>
		/// Appends the groups in the order container, image, view, design, insert, home, and they
		/// reach the generator in that order.
		/// </summary>
		static void UpdateCommandBarCreators(List<ControlCommandBarCreator[]> creatorsArrayCollection) {
			creatorsArrayCollection.Add(FormatContainerBarCreators);
			creatorsArrayCollection.Add(FormatImageBarCreators);
			creatorsArrayCollection.Add(ViewBarCreators);
			creatorsArrayCollection.Add(DesignBarCreators);
			creatorsArrayCollection.Add(InsertBarCreators);
			creatorsArrayCollection.Add(HomeBarCreators);
		}
		public static void AddDefaultBars(RunTimeBarsGenerator<DiagramControl, DiagramCommandId> bg) {
			bg.BeginAddNewBars();
			try {
				// The list is static and outlives a call, so without this Clear a second call
				// would pass every group to the generator again.
				CreatorsArrayCollection.Clear();
				CreatorsArrayCollection.Add(new ControlCommandBarCreator[] { 
					new DiagramUnpagedBarCreator()
				});
				UpdateCommandBarCreators(CreatorsArrayCollection);
				foreach(ControlCommandBarCreator[] creators in CreatorsArrayCollection) {
					bg.AddNewBars(creators, string.Empty, BarInsertMode.Insert);
				}
			} finally {
				// Runs in finally so EndAddNewBars always pairs with BeginAddNewBars, even if a
				// creator throws while bars are being added.
				bg.EndAddNewBars();
			}
		}
		static List<ControlCommandBarCreator[]> CreatorsArrayCollection { get { return creatorsArrayCollectionCore; } }
	}
}
