using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SortMyFolder
{
    class Program
    {
        static string exePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
        static void Main(string[] args)
        {
            Directory.SetCurrentDirectory(exePath);
            string[] files = Directory.GetFiles(exePath);
            // This and the other relative paths resolve against the working directory, while the
            // file list comes from the executable's folder, so the two agree only when run from
            // there, which is why Main first sets the working directory to the executable's folder.
            string[] config = File.ReadAllLines("!fileConfig.txt");
            for (int i = 0; i < files.Length; i++) {
                FileInfo file = new FileInfo(files[i]);
                Console.WriteLine(file.Name);
                if (file.Name != "!fileConfig.txt" && file.Name != AppDomain.CurrentDomain.FriendlyName) {
                    for (int j = 0; j < config.Length; j++) {
                        if (config[j].Length > 0 && config[j][0] != '#') {
                            string[] s = config[j].Split(':');
                            string folderName = s[0];
                            // Every '/'-separated piece after the first is an extension, compared
                            // with the lowercased extension including its dot, such as ".jpg".
                            if (config[j].Split('/').Skip(1).Contains(file.Extension.ToLower()) && !File.Exists(Path.Combine(folderName, file.Name))) {
                                if (!Directory.Exists(folderName)) {
                                    Directory.CreateDirectory(folderName);
                                }
                                File.Move(file.Name, Path.Combine(folderName, file.Name));
                                // The first matching rule wins and later rules are not checked.
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
