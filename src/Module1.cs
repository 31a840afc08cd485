/*
 * Builds a string by XOR-ing each character with an integer key, and returns null when called from
 * another assembly.
 */
using System.Text;

internal class Module1
{
    public static string SERT(string text, int key)
    {
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName != System.Reflection.Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }

        StringBuilder result = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            // The char cast keeps only the low 16 bits, so only the key's low 16 bits change the
            // output.
            result.Append((char)(c ^ key));
        }

        return result.ToString();
    }
}
