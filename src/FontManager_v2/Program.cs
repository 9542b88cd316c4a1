/*
 * Builds a font file that holds only the glyphs needed for a given text. Main reads the arguments
 * as font path, face index, text path and output path, then CreateSubSet maps each character
 * through the chosen face and writes the subset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Text;

namespace FontManager_v2
{
    class Program
    {
        static void Main(string[] args)
        {
            // The text file is decoded as little-endian UTF-16.
            StreamReader sr = new StreamReader(args[2], Encoding.Unicode);
            string sourceText = sr.ReadToEnd();
            if (args[3].StartsWith("mingliu"))
            {
                // An output name starting with "mingliu" forces face index 2.
                args[1] = "2";
            }
            CreateSubSet(sourceText, args[0], args[1], args[3]);
        }

        static void CreateSubSet(string sourceText, string fontFilePath, string index, string fontFamilyName)
        {
            // The index becomes the URI fragment, such as "#2", which picks a face inside a font
            // collection file.
            UriBuilder ub = new UriBuilder("file", "", -1, fontFilePath, "#" + index);
            GlyphTypeface gt = new GlyphTypeface(ub.Uri);
            ICollection<ushort> glyphs = new List<ushort>();
            byte[] source = Encoding.Unicode.GetBytes(sourceText);
            foreach (char c in Encoding.Unicode.GetChars(source))
            {
                if (gt.CharacterToGlyphMap.ContainsKey(c))
                {
                    ushort glyphIndex = gt.CharacterToGlyphMap[c];
                    // Repeated characters add one index, so "aa" yields a single glyph.
                    if (!glyphs.Contains(glyphIndex))
                    {
                        glyphs.Add(glyphIndex);
                    }
                }
            }

            // If no character maps to a glyph, no output file is written.
            if (glyphs.Count > 0)
            {
                byte[] outFont = gt.ComputeSubset(glyphs);
                // FileMode.Create overwrites any existing file at that path.
                using (FileStream fs = new FileStream(fontFamilyName, FileMode.Create))
                {
                    fs.Write(outFont, 0, outFont.Length);
                }
            }
        }
    }
}
