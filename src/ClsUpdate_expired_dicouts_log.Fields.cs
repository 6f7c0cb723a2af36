/*
 * Holds the fields, change flags and constructors of ClsUpdate_expired_dicouts_log, plus a
 * dependency check that runs the queries in relationshipChecks through sqlEngine.DataExists and
 * stops at the first one that finds data.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO.Ports;

	public static partial class ClsFenmevik {
	[Serializable]
		public partial class ClsUpdate_expired_dicouts_log
		{
			#region Properties
            string basicQueryString =  "SELECT * FROM [update_expired_dicouts_log]";
			/// <summary>
			/// Each entry is SQL text for DataExists; with an empty list DependanciesExist reports
			/// a dependency.
			/// </summary>
			public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
			private long df_uedl_br_id;
			private System.Nullable<System.DateTime> df_uedl_last_update_date;
			private System.Nullable<byte> df_uedl_status;
			public bool uedl_br_id_changed = false;
			public bool uedl_last_update_date_changed = false;
			public bool uedl_status_changed = false;

			/// <summary>
			/// Created with each instance, so oldData is never null.
			/// </summary>
			private OldData oldData = new OldData();
			#endregion

			#region Constructors
			public ClsUpdate_expired_dicouts_log()
			{
			}

			public ClsUpdate_expired_dicouts_log(long uedl_br_id)
			{
				this.uedl_br_id = uedl_br_id;
			}
			#endregion

			#region RI Functions
            /// <summary>
            /// Dependencies check for record to delete
            /// </summary>
            /// <returns>True if checks performed successfully, otherwise False</returns>
			public bool DependanciesExist(out bool dependancyExists)
			{
				// Starts as true, so with no checks the result stays true. If DataExists fails,
				// the method returns false with whatever DataExists left in the out value.
				dependancyExists = true;
				try
				{
					foreach (string s in relationshipChecks)
					{
						if (!sqlEngine.DataExists(s, out dependancyExists))
							return false;
						if (dependancyExists)
							return true;
					}

					return true;
				}
				catch (Exception ex)
				{if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

			#endregion

			public override string ToString()
			{
				// Returns the table name that basicQueryString selects from.
				return "update_expired_dicouts_log";
			}
			#region Properties

			public string BasicQueryString
            {
                get
                {
                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }
			#endregion


		} 
	}
