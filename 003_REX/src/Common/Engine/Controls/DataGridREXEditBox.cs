/*
 * Callback signature: a double value with its grid cell, returning bool.
 */
namespace REX.Common.Engine.Controls;

using System.Windows.Forms;

public delegate bool DataGridREXEditBoxValidation(double Value, int row, int column, DataGridView dataGrid);
