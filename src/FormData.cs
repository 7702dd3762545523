/*
 * Holds seven shared static string-to-int dictionaries; none is created here, so each stays null
 * until some caller assigns it, and reading one before that gives null.
 */
using System.Collections.Generic;
using UtilityLibrary;

internal class FormData
{
    internal static Dictionary<string, int> NameIndexMap1;
    internal static Dictionary<string, int> NameIndexMap2;
    internal static Dictionary<string, int> NameIndexMap3;
    internal static Dictionary<string, int> NameIndexMap4;
    internal static Dictionary<string, int> NameIndexMap5;
    internal static Dictionary<string, int> NameIndexMap6;
    internal static Dictionary<string, int> NameIndexMap7;
}
