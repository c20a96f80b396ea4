/*
 * Splits a text into pages that fit a box of the given width and height. Each character is
 * measured with StringUtility.GetCharWidth, and a new line starts when the next character would
 * overflow the width or is a newline. When a page already holds as many lines as fit the height,
 * the characters up to the break become a page. Whatever remains always becomes the last page, so
 * the list has at least one entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class DialogUtl
    {
        /// <summary>
        /// Line heights at font size 20, indexed by the FontsType value minus one.
        /// </summary>
        public static readonly float[] DefaultFontHeight = new float[] { 25.6612f, 23.6872f };

        public static List<string> GetPagingStringList(string szOrigText,float areaWidth,float areaHeight,int fontsize,FontsType type)
        {

            List<string> levelCharList = new List<string>();

            // The text round-trips through UTF-8 and UTF-16 to get a char array. Each char is one
            // UTF-16 unit, so a character outside the BMP is measured as two units.
            byte[] textByteUTF8 = Encoding.UTF8.GetBytes(szOrigText);

            byte[] textByteUniCode = Encoding.Convert( Encoding.UTF8, Encoding.Unicode, textByteUTF8);


            char[] charUnicode = Encoding.Unicode.GetChars(textByteUniCode);

            // Line height scales linearly from the size-20 baseline. For example, type 1 at size
            // 30 gives 25.6612 * 30 / 20 ≈ 38.49, so an areaHeight of 200 fits 5 lines.
            float fRestFontHeight = DefaultFontHeight[(int)type - 1] * fontsize/20;
            int levelCharNum = (int)(areaHeight / fRestFontHeight);
                                 
            int allCharNum = charUnicode.Length;
            float curLineWidth = 0f;
            int curLineNum = 1;

            int pageBeginIndex = 0;

            for (int i = 0; i < allCharNum; i++)
            {
                char curChar = charUnicode[i];
                float charWidth = StringUtility.GetCharWidth(curChar, fontsize, type);

               if (curLineWidth + charWidth <= areaWidth && curChar != '\n')
               {
                   // easy handling
                   curLineWidth += charWidth;
               }
               else
               {
                   // handling string page-break
                   curLineWidth = 0;

                   // for each line
                   if (curLineNum < levelCharNum)
                   {
                       // The page still has room, so only a new line starts.
                       curLineNum++;
                   }
                   else
                   {
                       // from pageBeginIndex to i-1
                       char[] levelChar = new char[i - pageBeginIndex];

                       // BlockCopy counts bytes, hence two per char. The page covers
                       // pageBeginIndex up to i-1 and excludes the character that caused the
                       // break.
                       Buffer.BlockCopy(charUnicode, 2 * pageBeginIndex, levelChar, 0, 2 * (i - pageBeginIndex));

                       byte[] textByte = Encoding.Unicode.GetBytes(levelChar);

                       //转UTF8
                       byte[] textByteUTF8_1 = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, textByte);

                       string strLevelString = StringUtility.UTF8BytesToString(ref textByteUTF8_1);

                       levelCharList.Add(strLevelString);

                       // The next page starts at the breaking character. A newline that ends a
                       // page is therefore copied as the first char of the next page.
                       pageBeginIndex = i;
                       curLineNum = 1;
                   }

                   // don't forget that we should handle these characters
                   // including a Chinese character
                   if (curChar != '\n')
                   {
                       // The overflowing character is measured again at the start of the new line,
                       // unless it is wider than the area, in which case it takes the new line as is.
                       // A newline is consumed instead.
                       if (charWidth <= areaWidth)
                       {
                           i--;
                       }
                       else
                       {
                           curLineWidth = charWidth;
                       }
                   }
               }
            }

            // and finally add the string rest char
            char[] levelCharRest = new char[allCharNum - pageBeginIndex];

            // The final page takes everything after the last break. Text that never breaks comes
            // back whole, and an empty input yields one empty page.
            Buffer.BlockCopy(charUnicode, 2 * pageBeginIndex, levelCharRest, 0,2 * (allCharNum - pageBeginIndex ));

            byte[] textByte_2 = Encoding.Unicode.GetBytes(levelCharRest);


            //转UTF8
            byte[] textByteUTF8_2 = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, textByte_2);

            string levelStringRest = StringUtility.UTF8BytesToString(ref textByteUTF8_2);

            levelCharList.Add(levelStringRest);

            return levelCharList;
        }

    }
}
