/*
 * Builds a string by XOR-ing each character with an integer key, and returns null when called from
 * another assembly.
 */
using System.Text;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName != System.Reflection.Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }

        StringBuilder x = new StringBuilder();
        string @as = e;
        for (int by = 0; by < @as.Length; by++)
        {
            char @do = @as[by];
            // The char cast keeps only the low 16 bits, so only the key's low 16 bits change the
            // output.
            x.Append((char)(@do ^ n));
        }

        return x.ToString();
    }
}
