/*
 * Keeps the player name, level and health in static fields and can save them to a text file.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;

public static class stanje_igre
{
    public static string ime = "Ime igralca";
    public static int level;
    public static int zivljenskeTocke;
  
        public static int GetZivljenskeTocke()
    {
        return zivljenskeTocke;
    }
    public static void shraniStanjeVDatoteko()
    {
        // Overwrites stanje_igre.txt under persistentDataPath with name, level and health, one per
        // line.
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, "stanje_igre.txt"), new[] { ime, level.ToString(), zivljenskeTocke.ToString() });
    }
    
}
