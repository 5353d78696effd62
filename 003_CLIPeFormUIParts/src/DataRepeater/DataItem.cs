/*
 * Pairs the rectangle where one repeated item is placed with the DataRow that feeds its generated
 * controls. The area can be changed later, while the row is fixed at construction.
 */
using System.Data;
using System.Drawing;

namespace CLIP.eForm.UI.Parts.DataRepeater
{
    public class DataItem
    {
        #region 속성
        private Rectangle _itemArea = Rectangle.Empty;
        /// <summary>
        /// 아이템 영역의 위치와 크기
        /// </summary>
        public Rectangle ItemArea
        {
            get { return this._itemArea; }
            set { this._itemArea = value; }
        }

        private DataRow _dataRow;
        /// <summary>
        /// 동적으로 생성된 컨트롤에 매핑되는 DataRow
        /// </summary>
        public DataRow DataRow
        {
            get { return this._dataRow; }
        }
        #endregion

        public DataItem(Rectangle itemArea, DataRow dr)
        {
            this._itemArea = itemArea;
            this._dataRow = dr;
        }
    }
}
