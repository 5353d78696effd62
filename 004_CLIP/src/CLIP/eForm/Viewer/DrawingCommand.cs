using System.Collections.Generic;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using CLIP.eForm.Viewer.Drawing;

namespace CLIP.eForm.Viewer
{
    /// <summary>
    /// One undoable drawing step on a page, holding the drawing state before and after the change.
    /// </summary>
    internal class DrawingCommand : IDrawingCommand
    {
        private readonly DrawingManager _drawingManager;

        // Undo to be done
        private readonly List<DrawingInfo> _orgDrawingInfoList;

        // Redo to be done
        private readonly List<DrawingInfo> _addDrawingInfoList;

        /// <summary>
        /// The lists are stored by reference, so the caller must not modify them after handing them
        /// over or undo and redo will replay the altered contents.
        /// </summary>
        public DrawingCommand(DrawingManager drawingManager, List<DrawingInfo> orgDrawingInfoList, List<DrawingInfo> addDrawingInfoList)
        {
            _drawingManager = drawingManager;
            _orgDrawingInfoList = orgDrawingInfoList;
            _addDrawingInfoList = addDrawingInfoList;
        }

        #region IDrawingCommand Members

        /// <summary>
        /// A fresh copy is passed each time so the manager cannot alter the stored list, keeping
        /// the step repeatable.
        /// </summary>
        void IDrawingCommand.Do()
        {
            _drawingManager.ChangeDrawingInfo(new List<DrawingInfo>(_addDrawingInfoList));
        }

        void IDrawingCommand.Undo()
        {
            _drawingManager.ChangeDrawingInfo(new List<DrawingInfo>(_orgDrawingInfoList));
        }

        #endregion

        /// <summary>
        /// With no drawing manager the step has no page; a null result means the caller should skip
        /// undo and redo for this step.
        /// </summary>
        public ZalraRia.eForm.Base.Document.Page GetCommandTargetPage()
        {
            // Drawing Manager가 Page에 연결되지 않았다면 그리기를 할 수 없으므로 이럴 경우(undo同)에는 처리하지 않는
            // 패턴으로 구성되어 있으므로, 여기서도 drawingManager가 null이면 undo 처리를 하지 않는 형태로 수정하여 
            // 예외 처리를 추가
            if (_drawingManager == null)
            {
                return null;
            }
            return _drawingManager.TargetPage;
        }
    }
}
