using System;
using System.Collections;
using System.Text;

/// <summary>
/// Builds single-byte codes for text that contains accented characters, taken from the accented
/// characters listed in charName.
/// </summary>
public class TabConvert
{
    /**************************************************************/
    /*************** Split un string en atome char ****************/
    /**************************************************************/
    /* ************************************************************/
    /* Test si le caractère est un caractère accentué ************/
    /* ************************************************************/
    private string[] charName = { "é", "è", "ê", "É", "È", "Ê", "Î", "Ò", "Ó", "Ô", "Ù", "Ú", "Û", "à", "â", "ç", "î", "ô", "ù",
                                    "Â", "À", "Ÿ","Á", "Ã", "Ä", "Ë", "Ï", "Ñ", "Õ", "Ö", "Ü", "Ý", "á", "ã", "ä", "æ", "ë", "ì", "í", "ï", 
                                    "ñ", "ò", "ó", "õ", "ö", "ù", "ú", "û", "ü","ÿ", "ý"};
  
    /*
     * Test le tableau de char accentués à la recherche du caractere précedemment passé en paramètre.
     * S'il est trouvé, le caractere possède une correspondance dans le tableau quisera re-converti 
     * en byte pour l'affichage back-office
     *
     * char[] chartoconvert : convertit en un tableau de char le string passé en paramètre.
     * ArrayList array : tableau de char dctn nous avons déjà eu le listing  des caractèrse accentués afin
     *                   de gerer les codes ASCII spécifiques.
     * return byte[] array
    */
	public byte[] checkbyte(string stringtoconvert)
	{
        // Replaces each '?' that ASCII encoding put in place of a non-ASCII character with the
        // next byte from AsciiString, in order of appearance.
        try
        {
            int index = 0;
            // Holds one byte per listed accented character, in the same order they appear in the
            // string.
            byte[] newbyte = AsciiString(stringtoconvert); //instance d'un tableau de byte avec les caractères convertis
            byte[] text = System.Text.Encoding.ASCII.GetBytes(stringtoconvert);
            for (int i = 0; i < text.Length; i++)
            {
                // A '?' that was really typed stays as it is; only substituted ones are replaced.
                // If the string holds a non-ASCII character missing from charName, newbyte runs
                // out, the index goes out of range and the failure comes back as an
                // AsciiException.
                if (text[i] == '?' && (i >= stringtoconvert.Length || stringtoconvert[i] != '?'))
                {
                    // For example, "é" is U+00E9, so the first UTF-16 little-endian byte is 0xE9
                    // and that byte takes the place of the '?'.
                    text[i] = newbyte[index];
                    index++;
                }
            }
            return text;
        }
        catch (Exception ex)
        {
            // Only the message is kept here, not the inner exception.
            throw new AsciiException(ex.Message);
        }
	}
    /// <summary>
    /// Splits the string into one-character strings so they can be compared with the charName
    /// entries; surrogate pairs come out as two halves.
    /// </summary>
    private string[] SplitString(string name)
    {
        try
        {
            string[] thechars = new string[name.Length];
            for (int i = 0; i < name.Length; i++)
            {
                thechars[i] = name.Substring(i, 1);
            }
            return thechars;
        }
        catch (Exception ex)
        {
            throw new AsciiException(ex.Message);
        }
    }

    /// <summary>
    /// Returns the low byte of the UTF-16 code for each accented character found, in order. For a
    /// string with no listed characters the result is an empty array.
    /// </summary>
    private byte[] AsciiString(string stringvalue)
    {
        try
        {
            ArrayList arr = new ArrayList();
            string[] chartoconvert = new string[SplitString(stringvalue).Length];
            chartoconvert = SplitString(stringvalue);

            for (int i = 0; i < chartoconvert.Length; i++)
            {
                for (int j = 0; j < charName.Length; j++)
                {
                    if (chartoconvert[i] == charName[j])
                    {
                        ItemByte valuebyte = new ItemByte();
                        // Encoding.Unicode is little-endian, so index 0 is the low byte, which for
                        // these Latin-1 characters equals their Latin-1 code.
                        valuebyte.bytevalue = Encoding.Unicode.GetBytes(charName[j])[0];
                        arr.Add(valuebyte);
                        break;
                    }
                }
            }

            //on crée un tableau de byte avec le nombre d'élément du tableau de char accentués converti en ItemByte
            int cpt = 0;
            byte[] charbyte = new byte[arr.Count];
            IEnumerator myEnumerator = arr.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                ItemByte b = new ItemByte();
                b = (ItemByte)myEnumerator.Current;
                charbyte[cpt] = b.bytevalue;
                cpt++;
            }
            return charbyte;
        }
        catch (Exception ex)
        {
            throw new AsciiException(ex.Message);
        }
    }  
}
