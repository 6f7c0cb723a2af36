/*
 * Holds one Ads row as a serializable object whose property setters record which columns have been
 * assigned, so callers can tell edited columns apart from loaded ones. Each setter writes both its
 * backing field and the matching oldData member, then raises that column's flag. GetRecord fills a
 * fresh instance from the next reader row and clears every flag with ResetChangesFlags, so a
 * freshly loaded object starts with no changes. DependanciesExist runs the SQL texts in
 * relationshipChecks through the shared sqlEngine to learn whether any related data exists.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

	public static partial class ClsFenmevik
	{
	[Serializable]
	public partial class ClsAds
	{
		/// <summary>
		/// SQL texts run in order by DependanciesExist; each element is read as a string, and
		/// anything else throws inside its try block and makes it return false.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();

		/// <summary>
		/// Per-column change flags, set by the property setters and cleared together by
		/// ResetChangesFlags.
		/// </summary>
		public bool ads_id_changed ,ads_msg_ar_changed ,ads_msg_en_changed ,ads_imgurl_changed ,ads_startdate_changed ,ads_expiredate_changed ,ads_linketo_market_id_changed ,ads_linketo_pl_id_changed ,ads_linketo_ep_id_changed ,ads_offeronly_changed ,ads_status_changed ,ads_imgUploaded_changed;
		/// <summary>
		/// Default query over the whole table, exposed through BasicQueryString.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [Ads]";
		private long        df_ads_id;
		public long         ads_id
		{
			get{return df_ads_id;}
			// Unlike the other setters, this one raises its flag on every assignment, even when
			// the value is unchanged, so the id constructor always leaves ads_id_changed true.
			set
			{
				df_ads_id         = value;
				oldData.ads_id          = value;
				ads_id_changed          = true;
			}
		}

		private string      df_ads_msg_ar;
		public string       ads_msg_ar
		{
			get{return df_ads_msg_ar;}
			set
			{
				// The test is against oldData, which the setter also updates, so it compares with
				// the last assigned value: with oldData holding "a", assigning "a" leaves the flag
				// as it is, while assigning "b" stores it and sets the flag.
				if (oldData.ads_msg_ar != value)
				{
					df_ads_msg_ar     = value;
					oldData.ads_msg_ar      = value;
					ads_msg_ar_changed      = true;
				}
			}
		}

		private string      df_ads_msg_en;
		public string       ads_msg_en
		{
			get{return df_ads_msg_en;}
			set
			{
				if (oldData.ads_msg_en != value)
				{
					df_ads_msg_en     = value;
					oldData.ads_msg_en      = value;
					ads_msg_en_changed      = true;
				}
			}
		}

		private string      df_ads_imgurl;
		public string       ads_imgurl
		{
			get{return df_ads_imgurl;}
			set
			{
				if (oldData.ads_imgurl != value)
				{
					df_ads_imgurl     = value;
					oldData.ads_imgurl      = value;
					ads_imgurl_changed      = true;
				}
			}
		}

		private DateTime?   df_ads_startdate;
		public DateTime?    ads_startdate
		{
			get{return df_ads_startdate;}
			set
			{
				// Nullable comparison: null against null counts as equal and changes nothing,
				// while null against a date counts as a change and sets the flag.
				if ( oldData.ads_startdate != value)
				{
					df_ads_startdate  = value;
					oldData.ads_startdate   = value;
					ads_startdate_changed   = true;
				}
			}
		}

		private DateTime?   df_ads_expiredate;
		public DateTime?    ads_expiredate
		{
			get{return df_ads_expiredate;}
			set
			{
				if ( oldData.ads_expiredate != value)
				{
					df_ads_expiredate = value;
					oldData.ads_expiredate  = value;
					ads_expiredate_changed  = true;
				}
			}
		}

		private int?        df_ads_linketo_market_id;
		public int?         ads_linketo_market_id
		{
			get{return df_ads_linketo_market_id;}
			set
			{
				if ( oldData.ads_linketo_market_id != value)
				{
					df_ads_linketo_market_id = value;
					oldData.ads_linketo_market_id = value;
					ads_linketo_market_id_changed = true;
				}
			}
		}

		private long?       df_ads_linketo_pl_id;
		public long?        ads_linketo_pl_id
		{
			get{return df_ads_linketo_pl_id;}
			set
			{
				if ( oldData.ads_linketo_pl_id != value)
				{
					df_ads_linketo_pl_id = value;
					oldData.ads_linketo_pl_id = value;
					ads_linketo_pl_id_changed = true;
				}
			}
		}

		private long?       df_ads_linketo_ep_id;
		public long?        ads_linketo_ep_id
		{
			get{return df_ads_linketo_ep_id;}
			set
			{
				if ( oldData.ads_linketo_ep_id != value)
				{
					df_ads_linketo_ep_id = value;
					oldData.ads_linketo_ep_id = value;
					ads_linketo_ep_id_changed = true;
				}
			}
		}

		private byte?       df_ads_offeronly;
		public byte?        ads_offeronly
		{
			get{return df_ads_offeronly;}
			set
			{
				if ( oldData.ads_offeronly != value)
				{
					df_ads_offeronly  = value;
					oldData.ads_offeronly   = value;
					ads_offeronly_changed   = true;
				}
			}
		}

		private byte?       df_ads_status;
		public byte?        ads_status
		{
			get{return df_ads_status;}
			set
			{
				if ( oldData.ads_status != value)
				{
					df_ads_status     = value;
					oldData.ads_status      = value;
					ads_status_changed      = true;
				}
			}
		}

		private byte?       df_ads_imgUploaded;
		public byte?        ads_imgUploaded
		{
			get{return df_ads_imgUploaded;}
			set
			{
				if ( oldData.ads_imgUploaded != value)
				{
					df_ads_imgUploaded = value;
					oldData.ads_imgUploaded = value;
					ads_imgUploaded_changed = true;
				}
			}
		}

		public ClsAds()
		{
		}
		public ClsAds(long ads_id)
		{
			this.ads_id = ads_id;
		}

		/// <summary>
		/// Returns true when the checks ran, with dependancyExists telling whether any of them
		/// found data, and stops at the first one that does. Returns false when DataExists reports
		/// failure or an exception is caught. With an empty list the out value stays at its initial
		/// true; after a full loop with no hits it holds the last check's false.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach(string checker in relationshipChecks)
				{
					if (!ClsFenmevik.sqlEngine.DataExists(checker, out dependancyExists))
						return false;
					if (dependancyExists)
						return true;
				}
				return true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				// With debugExceptionsMode on, the exception escapes to the caller instead of
				// producing a false result.
				if (ClsFenmevik.debugExceptionsMode) throw ex;
				return false;
			}
		}

		public override string ToString()
		{
			return "Ads";
		}
		public string   BasicQueryString
		{
			get{return basicQueryString;}
			set{basicQueryString = value;}
		}
		
		/// <summary>
		/// Shadow copy that the setters compare against and keep in step with the backing fields.
		/// </summary>
		private ClsFenmevik.ClsAds.OldData   oldData = new ClsFenmevik.ClsAds.OldData();

		/// <summary>
		/// Clears only the flags; the field values and oldData are kept.
		/// </summary>
		public void ResetChangesFlags()
		{
			 ads_id_changed = 
			 ads_msg_ar_changed = 
			 ads_msg_en_changed = 
			 ads_imgurl_changed = 
			 ads_startdate_changed = 
			 ads_expiredate_changed = 
			 ads_linketo_market_id_changed = 
			 ads_linketo_pl_id_changed = 
			 ads_linketo_ep_id_changed = 
			 ads_offeronly_changed = 
			 ads_status_changed = 
			 ads_imgUploaded_changed = false;

		}

		/// <summary>
		/// Reads at most one row from dr into a new object and does not touch this instance.
		/// Returns true with Ads null when the reader has no more rows, true with a filled object
		/// on success, and false with Ads null on any error, such as a missing column or a value
		/// that fails to convert.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsFenmevik.ClsAds Ads)
		{
			Ads = new ClsFenmevik.ClsAds();

			try
			{
				if(dr.Read())
				{
					// Each value is converted from its string form; a NULL id becomes 0, and NULL
					// in any other column becomes null.
					if (!Convert.IsDBNull(dr["ads_id"]))
						Ads.ads_id               = Convert.ToInt64(dr["ads_id"].ToString());
					else Ads.ads_id              = 0;
					Ads.oldData.ads_id       = Ads.ads_id;
					if (!Convert.IsDBNull(dr["ads_msg_ar"]))
						Ads.ads_msg_ar           = Convert.ToString(dr["ads_msg_ar"].ToString());
					else Ads.ads_msg_ar          = null;
					Ads.oldData.ads_msg_ar   = Ads.ads_msg_ar;
					if (!Convert.IsDBNull(dr["ads_msg_en"]))
						Ads.ads_msg_en           = Convert.ToString(dr["ads_msg_en"].ToString());
					else Ads.ads_msg_en          = null;
					Ads.oldData.ads_msg_en   = Ads.ads_msg_en;
					if (!Convert.IsDBNull(dr["ads_imgurl"]))
						Ads.ads_imgurl           = Convert.ToString(dr["ads_imgurl"].ToString());
					else Ads.ads_imgurl          = null;
					Ads.oldData.ads_imgurl   = Ads.ads_imgurl;
					if (!Convert.IsDBNull(dr["ads_startdate"]))
						Ads.ads_startdate        = Convert.ToDateTime(dr["ads_startdate"].ToString());
					else Ads.ads_startdate       = null;
					Ads.oldData.ads_startdate= Ads.ads_startdate;
					if (!Convert.IsDBNull(dr["ads_expiredate"]))
						Ads.ads_expiredate       = Convert.ToDateTime(dr["ads_expiredate"].ToString());
					else Ads.ads_expiredate      = null;
					Ads.oldData.ads_expiredate= Ads.ads_expiredate;
					if (!Convert.IsDBNull(dr["ads_linketo_market_id"]))
						Ads.ads_linketo_market_id= Convert.ToInt32(dr["ads_linketo_market_id"].ToString());
					else Ads.ads_linketo_market_id= null;
					Ads.oldData.ads_linketo_market_id= Ads.ads_linketo_market_id;
					if (!Convert.IsDBNull(dr["ads_linketo_pl_id"]))
						Ads.ads_linketo_pl_id    = Convert.ToInt64(dr["ads_linketo_pl_id"].ToString());
					else Ads.ads_linketo_pl_id   = null;
					Ads.oldData.ads_linketo_pl_id= Ads.ads_linketo_pl_id;
					if (!Convert.IsDBNull(dr["ads_linketo_ep_id"]))
						Ads.ads_linketo_ep_id    = Convert.ToInt64(dr["ads_linketo_ep_id"].ToString());
					else Ads.ads_linketo_ep_id   = null;
					Ads.oldData.ads_linketo_ep_id= Ads.ads_linketo_ep_id;
					if (!Convert.IsDBNull(dr["ads_offeronly"]))
						Ads.ads_offeronly        = Convert.ToByte(dr["ads_offeronly"].ToString());
					else Ads.ads_offeronly       = null;
					Ads.oldData.ads_offeronly= Ads.ads_offeronly;
					if (!Convert.IsDBNull(dr["ads_status"]))
						Ads.ads_status           = Convert.ToByte(dr["ads_status"].ToString());
					else Ads.ads_status          = null;
					Ads.oldData.ads_status   = Ads.ads_status;
					if (!Convert.IsDBNull(dr["ads_imgUploaded"]))
						Ads.ads_imgUploaded      = Convert.ToByte(dr["ads_imgUploaded"].ToString());
					else Ads.ads_imgUploaded     = null;
					Ads.oldData.ads_imgUploaded= Ads.ads_imgUploaded;

					// The assignments above went through the setters and raised flags; clearing
					// them here marks the loaded row as unchanged.
					Ads.ResetChangesFlags();
				}
				else
					Ads = null;

				// Reached both when a row was read and when none was, so true alone does not mean
				// a record was found; check Ads for null.
				return true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (ClsFenmevik.debugExceptionsMode) throw ex;
				Ads = null;
				return false;
			}
		}
	}
	}
