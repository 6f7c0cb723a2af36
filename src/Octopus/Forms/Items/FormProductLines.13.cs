using Fenmevik.Datanature;
using Elasticsearch.Net;
using GenericDBEngine;
using GenericGUI;
using Octopus.Classes;
using Octopus.Forms.Parametrization;
using Octopus.Properties;
using System;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Windows.Forms;
using static ClsFenmevik.ClsDatabase;
using ApplicationException = GenericGUI.ApplicationException;

namespace Octopus.Forms.Items
{
	public partial class FormProductLines : Form
	{
	}

	#region Myclass
	/// <summary>
	/// Plain holder with no validation or change logic; unset properties stay null, so anything
	/// comparing old and new values must handle null.
	/// </summary>
	public class EditiedCells
	{
		public string columnName { get; set; }
		public string oldValueAr { get; set; }
		public string NewValueAr { get; set; }
	}
	#endregion
}
