/*
 * Spells out numbers in Arabic words. A digit string is padded and cut into three-digit groups.
 * Each group is worded from the lookup tables filled by the static constructor and tagged with a
 * scale word by its position from the right, and the non-empty groups are joined with the Arabic
 * conjunction. CurrencyToText runs this separately on the whole part and on the two-digit
 * fraction, then attaches the caller's currency and fraction names. IntegerNumberToText runs it on
 * an Int64.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace NumberToText
{
  public static class NumberToTextConverter
  {
    /// <summary>
    /// Unites, Tens and Haunderds are keyed by single-digit strings, while Compound is keyed by the
    /// two-digit strings "11" to "19". In Unites, Tens and Haunderds the digit 0 maps to an empty
    /// string, so a zero digit adds no word.
    /// </summary>
    static Hashtable Unites = new Hashtable();
    static Hashtable Compound = new Hashtable();
    static Hashtable Tens = new Hashtable();
    static Hashtable Haunderds = new Hashtable();
    static NumberToTextConverter()
    {
      //الآحاد
      Unites.Add("0", "");
      Unites.Add("1", "واحد");
      Unites.Add("2", "أثنان");
      Unites.Add("3", "ثلاثة");
      Unites.Add("4", "أربعة");
      Unites.Add("5", "خمسة");
      Unites.Add("6", "ستة");
      Unites.Add("7", "سبعة");
      Unites.Add("8", "ثمانية");
      Unites.Add("9", "تسعة");
      //العشرة
      Compound.Add("11", "أحد عشرة");
      Compound.Add("12", "أثنا عشرة");
      Compound.Add("13", "ثلاثة عشر");
      Compound.Add("14", "اربعة عشر");
      Compound.Add("15", "خمسة عشر");
      Compound.Add("16", "ستة عشر");
      Compound.Add("17", "سبعة عشر");
      Compound.Add("18", "ثمانة عشر");
      Compound.Add("19", "تسعة عشر");
      //العشرات
      Tens.Add("0", "");
      Tens.Add("1", "عشرة");
      Tens.Add("2", "عشرون");
      Tens.Add("3", "ثلاثون");
      Tens.Add("4", "أربعون");
      Tens.Add("5", "خمسون");
      Tens.Add("6", "ستون");
      Tens.Add("7", "سبعون");
      Tens.Add("8", "ثمانون");
      Tens.Add("9", "تسعون");
      //المئات
      Haunderds.Add("0", "");
      Haunderds.Add("1", "مائة");
      Haunderds.Add("2", "مائتان");
      Haunderds.Add("3", "ثلاثمائة");
      Haunderds.Add("4", "اربعمائة");
      Haunderds.Add("5", "خمسمائة");
      Haunderds.Add("6", "ستمائة");
      Haunderds.Add("7", "سبعمائة");
      Haunderds.Add("8", "ثمانمئة");
      Haunderds.Add("9", "تسعمائة");

    }
    /// <summary>
    /// The whole part and the fraction are worded separately, e.g. 1234.5 formats as "1234.50" and
    /// splits into "1234" and "50". A fraction of "00" produces empty text, so only the currency
    /// name is attached.
    /// </summary>
    public static string CurrencyToText(decimal Number, string Currency, string CurrencyFraction)
    {
      // The "00.00" format rounds to two decimals and always gives at least two whole digits, e.g.
      // 5.678 becomes "05.68". The invariant culture keeps '.' as the decimal separator that the
      // split expects.
      string[] IntegerFloat = Number.ToString("00.00", CultureInfo.InvariantCulture).Split('.');
      string IntegerText = ConvertNumberToText(IntegerFloat[0]);
      string FloatText = "";
      try
      {
        FloatText = ConvertNumberToText(IntegerFloat[1]);
      }
      catch
      {
        FloatText = "";
      }
      // The output form depends on which parts produced words. When both are empty, as for zero,
      // the result is an empty string.
      if (FloatText != "" && IntegerText != "")
        return IntegerText + Currency + " و " + FloatText + CurrencyFraction;
      else if (FloatText == "" && IntegerText != "")
        return IntegerText + Currency;
      else if (FloatText != "" && IntegerText == "")
        return FloatText + CurrencyFraction;
      else
        return "";

    }
    public static string IntegerNumberToText(Int64 Number)
    {
      CultureInfo Culture = CultureInfo.CreateSpecificCulture("en-US");
      // The default ToString gives plain digits with no group separators, which is what
      // SplitNumber's fixed three-character slicing needs.
      return ConvertNumberToText(Number.ToString(Culture.NumberFormat));
    }
    private static string ConvertNumberToText(string Number)
    {
      string StrNumber = "";
      string[] SpliteringofNumber = SplitNumber(Number);
      // Rank counts groups from the right, so for {"001","234","567"} the ranks are 2, 1 and 0.
      for (int I = 0; I < SpliteringofNumber.Length; I++)
      {
        string groupText = ConvertThreeDigitNumber(SpliteringofNumber[I], SpliteringofNumber.Length - I - 1);
        if (groupText != "")
          StrNumber += ConvertThreeDigitNumber(SpliteringofNumber[I], SpliteringofNumber.Length - I - 1) + " و ";
      }
      // Trims the conjunction and its leading space from the separator appended after the last
      // group.
      if (StrNumber != "")
        return (StrNumber.Remove(StrNumber.Length - 3, 2));
      else
        return "";
    }
    /// <summary>
    /// Num must be exactly three digit characters. Rank 0 adds no scale word, ranks 1 to 3 add the
    /// thousands, millions and billions words, and higher ranks get no scale word.
    /// </summary>
    private static string ConvertThreeDigitNumber(string Num, int Rank)
    {
      // A tens digit other than 1, or a tens group of exactly ten, is built from Tens and Unites
      // with the units word placed before the tens word, e.g. "325" gives hundreds, five,
      // conjunction, twenty. Values 11 to 19 are taken whole from Compound.
      string StringUnite = "";
      string StringTen = "";
      string StringHaunderd = "";
      string Result = "";
      string Extension = "";

      /* جزئ المؤات */
      StringHaunderd = (string)Haunderds[Num[0].ToString()];

      /*قبل النطف */
      if (Num[1] != '1' || Num[2] == '0')
      {
        /* جزئ العشرات */
        StringTen = (string)Tens[Num[1].ToString()];

        /* جزئ الأحاد */
        StringUnite = (string)Unites[Num[2].ToString()];

        /* إضافة حرف الواو في مرحلة الجمع الآخيرة بعد المؤات*/
        if (StringHaunderd != "" && (StringUnite != "" || StringTen != ""))
          StringHaunderd += " و ";

        /* إضافة حرف الواو في مرحلة الجمع الآخيرة بعد العشرات*/
        if (StringUnite != "" && StringTen != "")
          StringUnite += " و ";

        /*تشكيل العدد*/
        Result += StringHaunderd + StringUnite + StringTen;
      }
      /*النطف*/
      else
      {
        /*جزئ العدد المركب*/
        StringTen = (string)Compound[Num[1].ToString() + Num[2].ToString()];

        /*إضافة حرف الواو في مرحلة الجمع الآخيرة بعد المؤات*/
        if (StringHaunderd != "")
          StringHaunderd += " و ";

        /*تشكيل العدد*/
        Result += StringHaunderd + StringTen;

      }
      /*تمييز المراتب*/
      if (Rank == 1)
      {
        // A group value of 1 or 2 replaces the digit words with a single scale word. Values 3 to 9
        // append the plural scale word, and 10 and up append the singular. A value of 0 leaves
        // Result empty, so the caller skips the group; e.g. "005" at rank 1 gives five followed by
        // the plural thousands word.
        int N = int.Parse(Num);
        if (N == 1)
        {
          Result = "ألف";
          Extension = "";
        }
        else if (N == 2)
        {
          Result = "ألفان";
          Extension = "";
        }
        else if (N >= 3 && N <= 9)
        {
          Extension = "ألاف";
        }
        else if (N > 9)
        {
          Extension = "ألف";
        }
      }
      else if (Rank == 2)
      {
        int N = int.Parse(Num);
        if (N == 1)
        {
          Result = "مليون";
          Extension = "";
        }
        else if (N == 2)
        {
          Result = "مليونان";
          Extension = "";
        }
        else if (N >= 3 && N <= 9)
        {
          Extension = "ملايين";
        }
        else if (N > 9)
        {
          Extension = "مليون";
        }
      }
      else if (Rank == 3)
      {
        int N = int.Parse(Num);
        if (N == 1)
        {
          Result = "مليار";
          Extension = "";
        }
        else if (N == 2)
        {
          Result = "ملياران";
          Extension = "";
        }
        else if (N >= 3 && N <= 9)
        {
          Extension = "مليارات";
        }
        else if (N > 9)
        {
          Extension = "مليار";
        }
      }

      if (Extension != "")
        Result += " " + Extension;
      return Result;

    }
    private static string[] SplitNumber(string Number)
    {
      /* إيجاد عدد المجموعات */
      int GroupeCount = GroupCount(Number.Length);

      /* تصحبح طول العدد ليصبح قابلا للقسمة على ثلاثة */
      if (Number.Length % 3 == 1)
      {
        // Left-pads the string to a multiple of three, e.g. "12345" gets one zero and becomes
        // "012345", which splits into {"012","345"}.
        Number = Number.Insert(0, "00");
      }
      else if (Number.Length % 3 == 2)
      {
        Number = Number.Insert(0, "0");
      }
      /* قسمة العدد إلى مجموعات  */
      string[] Result = new string[GroupeCount];
      for (int i = 0; i < GroupeCount; i++)
      {
        Result[i] = Number.Substring(i * 3, 3);
      }
      return Result;
    }
    /*
     *دالة تقوم بحساب عدد المجموعات و اعادتها على شكل عدد صحيح
     */
    private static int GroupCount(int Length)
    {
      // Computes the ceiling of Length/3, e.g. a length of 5 gives 1.67, which is greater than 1,
      // so 2 is returned; a length of 6 gives exactly 2.
      float GroupTemp = (float)Length / 3;
      int GroupeCount = Length / 3;
      if (GroupTemp > GroupeCount)
        return ++GroupeCount;
      else
        return GroupeCount;

    }
  }
}
