using System;
using GenericDBEngine;
using System.Collections;
using System.Data.SqlClient;

	public static partial class ClsFenmevik
	{
		/// <summary>
		/// Summary description for Search_word.
		/// </summary>
		/// 
		[Serializable]
		public partial class ClsSearch_word
		{
			/// <summary>
			/// ArrayList of relationship checks to see if this class can be deleted without causing any orphan records
			/// </summary>
			public ArrayList relationshipChecks = new ArrayList();
			private string basicQueryString = "SELECT * FROM [Search_word]";

			private long df_sw_id;
			/// <summary>
			/// SwId
			/// </summary>
			public long sw_id
			{
				get
				{
					return df_sw_id;
				}
				set
				{
					df_sw_id = value;
					oldData.sw_id = value;
				}
			}

			private string df_sw_word;
			/// <summary>
			/// SwWord
			/// </summary>
			public string sw_word
			{
				get
				{
					return df_sw_word;
				}
				set
				{
					if (oldData.sw_word != value)
					{
						df_sw_word = value;
						oldData.sw_word = value;
						sw_word_changed = true;
					}
				}
			}

			private int df_sw_char_count;
			/// <summary>
			/// SwCharCount
			/// </summary>
			public int sw_char_count
			{
				get
				{
					return df_sw_char_count;
				}
				set
				{
					df_sw_char_count = value;
					oldData.sw_char_count = value;
					sw_char_count_changed = true;
				}
			}

			public bool sw_id_changed = false;
			public bool sw_word_changed = false;
			public bool sw_char_count_changed = false;
			private OldData oldData = new OldData();
			public ClsSearch_word()
			{
			}
			/// <summary>
			/// Class' constructor
			/// </summary>
			/// <param name="sw_id">SwId</param>
			public ClsSearch_word(long sw_id)
			{
				this.sw_id = sw_id;
			}
			/// <summary>
			/// Class' method to see if this class can be deleted without causing any orphan records
			/// </summary>
			/// <param name="dependancyExists">Out - boolean</param>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
				try
				{
					foreach (string commandText in relationshipChecks)
					{
						if (!sqlEngine.DataExists(commandText, out dependancyExists))
							return false;
						if (dependancyExists)
							return true;
					}
					return true;
				}
				catch (Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			public override string ToString()
			{
				return "Search_word";
			}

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

			/// <summary>
			/// Resets changes flags in all field to false
			/// </summary>
			public void ResetChangesFlags()
			{
				sw_id_changed = false;
				sw_word_changed = false;
				sw_char_count_changed = false;
			}

			/// <summary>
			/// Class' GetRecords method for SQLDataReader reader
			/// </summary>
			/// <param name="dr">Reader</param>
			/// <param name="Search_word">Selected ClsSearch_word object</param>
			public bool GetRecord(SqlDataReader dr, out ClsSearch_word Search_word)
			{
				Search_word = new ClsSearch_word();
				try
				{
					if (dr.Read())
					{
						if (!(System.Convert.IsDBNull(dr["sw_id"])))
						{
							Search_word.sw_id = System.Convert.ToInt64(dr["sw_id"].ToString());
						}
						else
							Search_word.sw_id = 0;
						Search_word.oldData.sw_id = Search_word.sw_id;
						if (!(System.Convert.IsDBNull(dr["sw_word"])))
						{
							Search_word.sw_word = System.Convert.ToString(dr["sw_word"].ToString());
						}
						else
							Search_word.sw_word = null;
						Search_word.oldData.sw_word = Search_word.sw_word;
						if (!(System.Convert.IsDBNull(dr["sw_char_count"])))
						{
							Search_word.sw_char_count = System.Convert.ToInt32(dr["sw_char_count"].ToString());
						}
						else
							Search_word.sw_char_count = 0;
						Search_word.oldData.sw_char_count = Search_word.sw_char_count;
						Search_word.ResetChangesFlags();
					}
					else
						Search_word = null;
					return true;
				}
				catch (Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				Search_word = null;
				return false;
			}
		}
	}
