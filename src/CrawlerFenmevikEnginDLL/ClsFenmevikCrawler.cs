using System;
using System.Collections;
using System.IO;

/// <summary>
/// The crawler's access to the Fenmevik database. It goes through the program's data layer
/// (the same database); crawler errors can also go to a file of their own in the folder given to
/// FenmevikCrawlerEngin.
/// </summary>
public static partial class ClsFenmevikCrawler
{
    public static bool DoTransactions(ArrayList transactions, ArrayList parameters)
    {
        return ClsFenmevik.DoTransactions(transactions, parameters);
    }

    public static void LogError(string errorData)
    {
        ClsFenmevik.LogError(errorData);
    }

    /// <summary>
    /// Appends the entry to fileName in the crawler's folder.
    /// </summary>
    public static void LogError(string errorData, string fileName)
    {
        try
        {
            string folder = CrawlerFenmevikEnginDLL.FenmevikCrawlerEngin.ApplicationPath ?? AppDomain.CurrentDomain.BaseDirectory;
            File.AppendAllText(Path.Combine(folder, fileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + errorData + Environment.NewLine);
        }
        catch { }
    }

    /// <summary>
    /// A row of market_products_prices as the crawler reads it.
    /// </summary>
    public class ClsMarket_products_prices : ClsFenmevik.ClsMarket_products_prices
    {
        public new static class Functions
        {
            /// <summary>
            /// The first row meeting the condition, or null.
            /// </summary>
            public static bool GetRecord(string condition, out ClsMarket_products_prices record)
            {
                record = null;
                ClsFenmevik.ClsMarket_products_prices row;
                bool read = ClsFenmevik.ClsMarket_products_prices.Functions.GetRecord(condition, out row);
                if (row != null)
                {
                    record = new ClsMarket_products_prices
                    {
                        markpr_pr_id = row.markpr_pr_id,
                        markpr_market_id = row.markpr_market_id,
                        markpr_updated_date = row.markpr_updated_date,
                        markpr_current_price = row.markpr_current_price,
                        markpr_is_disc = row.markpr_is_disc,
                        markpr_price_before_disc = row.markpr_price_before_disc,
                        markpr_expiry_date = row.markpr_expiry_date,
                        markpr_status = row.markpr_status,
                        markpr_p_id = row.markpr_p_id,
                        markpr_prf_id = row.markpr_prf_id,
                        markpr_location_id = row.markpr_location_id
                    };
                }
                return read;
            }
        }
    }
}
