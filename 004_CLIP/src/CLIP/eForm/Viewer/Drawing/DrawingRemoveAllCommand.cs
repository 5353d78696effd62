/*
 * Implements an undoable "remove all drawings" command that spans several pages. Each
 * DrawingInfoPerPage takes a snapshot of its page's drawings when it is constructed. Do clears
 * each page's drawings through the page's DrawingManager, and Undo adds the snapshot back. The
 * snapshots must therefore be built before Do runs, or Undo will have nothing to restore.
 */
using System.Collections.Generic;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;

namespace CLIP.eForm.Viewer.Drawing
{
	internal class DrawingRemoveAllCommand : IDrawingCommand
	{
		private List<DrawingInfoPerPage> drawingInfoPerPages;

		public DrawingRemoveAllCommand(List<DrawingInfoPerPage> drawingInfos)
		{
			this.drawingInfoPerPages = drawingInfos;
		}

		public void Do()
		{
			foreach (DrawingInfoPerPage drawingInfoPerPage in this.drawingInfoPerPages)
			{
				if (drawingInfoPerPage.Page.DrawingManager != null)
					drawingInfoPerPage.Page.DrawingManager.RemoveAllDrawing();
			}
		}

		public void Undo()
		{
			foreach (DrawingInfoPerPage drawingInfoPerPage in this.drawingInfoPerPages)
			{
				List<DrawingInfo> drawingInfo = drawingInfoPerPage.DrawingInfo;
				if (drawingInfo != null)
					drawingInfoPerPage.Page.DrawingManager.AddDrawingInfo(drawingInfo);
			}
		}

		public Page GetCommandTargetPage()
		{
			// Returns null because the command acts on every page in its list rather than on a
			// single page.
			return null;
		}
	}
	
	internal class DrawingInfoPerPage
	{
		private Page page;

		private List<DrawingInfo> drawingInfo;

		public Page Page
		{
			set
			{
				this.page = value;
			}
			get
			{
				return this.page;
			}
		}

		public List<DrawingInfo> DrawingInfo
		{
			get
			{
				return this.drawingInfo;
			}
		}

		public DrawingInfoPerPage(Page page)
		{
			this.Page = page;
			// A page without a DrawingManager leaves DrawingInfo null, and Undo skips that entry.
			if (page.DrawingManager == null)
				return;
			// Copies the entries into a separate list so the snapshot does not follow later
			// changes to the manager's own list.
			this.drawingInfo = new List<DrawingInfo>((IEnumerable<DrawingInfo>) page.DrawingManager.ListDrawingInfo);
		}
	}

}
