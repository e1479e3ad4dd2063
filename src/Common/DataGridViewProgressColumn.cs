using System;
using System.Drawing;
using System.Windows.Forms;

namespace SPOT.Common
{
  /// <summary>
  /// A grid column that shows an integer from 0 to 100 as a bar with its percentage. Its cells are
  /// edited as numbers.
  /// </summary>
  public class DataGridViewProgressColumn : DataGridViewColumn
  {
    public DataGridViewProgressColumn()
      : base(new DataGridViewProgressCell())
    {
    }
  }

  /// <summary>
  /// The cell of DataGridViewProgressColumn: edited in a text box, painted as a bar.
  /// </summary>
  public class DataGridViewProgressCell : DataGridViewTextBoxCell
  {
    #region Paint
    /// <summary>
    /// Paints the cell's background, then a bar as wide as the value's share of 100 and the value
    /// as a percentage over it.
    /// </summary>
    protected override void Paint(
      Graphics graphics,
      Rectangle clipBounds,
      Rectangle cellBounds,
      int rowIndex,
      DataGridViewElementStates cellState,
      object value,
      object formattedValue,
      string errorText,
      DataGridViewCellStyle cellStyle,
      DataGridViewAdvancedBorderStyle advancedBorderStyle,
      DataGridViewPaintParts paintParts)
    {
      int intValue = 0;
      StringFormat objStringFormat = new StringFormat();

      Int32.TryParse(Convert.ToString(value), out intValue);
      base.Paint(
        graphics, clipBounds, cellBounds, rowIndex, cellState, value, "",
        errorText, cellStyle, advancedBorderStyle, paintParts);

      graphics.FillRectangle(
        Brushes.YellowGreen,
        cellBounds.X + 2,
        cellBounds.Y + 2,
        (cellBounds.Width - 5) * intValue / 100,
        cellBounds.Height - 5);

      objStringFormat.Alignment = StringAlignment.Center;
      objStringFormat.LineAlignment = StringAlignment.Center;
      graphics.DrawString(intValue + "%", cellStyle.Font, Brushes.Black, cellBounds, objStringFormat);
      objStringFormat.Dispose();
    }
    #endregion Paint
  }
}
