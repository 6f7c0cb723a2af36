/*
 * Declares an empty part of the FormProductLines form and a plain property class for one edited
 * cell, with no logic of its own.
 */
using GenericDBEngine;
using GenericGUI;
using Octopus.Classes;
using System;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
	public partial class FormProductLines : Form
	{
	}

	#region Myclass
	public class EditiedCells
	{
		public string columnName { get; set; }
		public string oldValueAr { get; set; }
		public string NewValueAr { get; set; }
		public string currentPavId { get; set; }
		public string cellValue { get; set; }
		public string cellENValue { get; set; }
		/// <summary>
		/// Unlike currentPavId, this identifier is held as a long.
		/// </summary>
		public long lookup_Attribute_Id { get; set; }
		/// <summary>
		/// Both flags default to false on a new instance until a caller sets them.
		/// </summary>
		public bool priceChanged { get; set; }
		public bool modifiedWithoutSave { get; set; }
	}
	#endregion
}
