/*
 * Tests that a customization read from an XML file can be changed, saved under a new name and read
 * back, and that a missing configuration is created from the default customization. NewRoot builds
 * a fresh temporary tree for each test, so no two tests share files, and each test deletes its
 * root when its asserts pass. The first test also checks that a read-only customization can't be
 * saved over its own file. The second moves the default into a folder and file both named
 * DefaultCustomization, loads a configuration twice, and checks that a reset copy can be saved in
 * place.
 */
using System;
using System.IO;
using System.Linq;
using Pelreria.Data.Provider.Base.Customization;
using Xunit;

namespace Backend.Tests.DataProvider
{
    /// <summary>
    /// The customization files are named with backslashes as on the server; the tests run with
    /// MONO_IOMAP=all, as .ci/run sets it.
    /// </summary>
    public class CustomizationTests
    {
        /// <summary>
        /// Builds root/Default holding Default.xml and a Resources folder; the numbered CSS/3 and
        /// HTML/4 folders carry the same numbers as the IDs of the style sheet and HTML items in
        /// Default.xml, and the tests read those files' lines back through the items.
        /// </summary>
        private static string NewRoot()
        {
            // The "N" format gives the GUID as 32 hex digits without dashes, so every call makes a
            // folder of its own under the temp path.
            string root = Path.Combine(Path.GetTempPath(), "cust" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, "Default");
            Directory.CreateDirectory(Path.Combine(dir, "Resources", "CSS", "3"));
            Directory.CreateDirectory(Path.Combine(dir, "Resources", "HTML", "4"));
            Directory.CreateDirectory(Path.Combine(dir, "Resources", "Repository"));
            File.WriteAllLines(Path.Combine(dir, "Resources", "CSS", "3", "site.css"), new[] { "body { color: black; }" });
            File.WriteAllLines(Path.Combine(dir, "Resources", "HTML", "4", "home.html"), new[] { "<p>Welcome</p>" });
            File.WriteAllText(Path.Combine(dir, "Resources", "Repository", "logo.gif"), "GIF");
            // One Category and Names block, each with a single en-US string, is put into every
            // item below.
            string names = "<Category><Localized Culture='en-US'>General</Localized></Category><Names><Localized Culture='en-US'>Item</Localized></Names>";
            // The customization is read-only, and the setting's value has spaces around "auto";
            // the first test expects "auto" back, so the loaded value comes trimmed.
            File.WriteAllText(Path.Combine(dir, "Default.xml"),
                "<Customization Name='Default' IsReadOnly='true'>" +
                "<Labels><LabelString ID='1'>" + names + "<Text><Localized Culture='en-US' Title='Hi'>Hello</Localized><Localized Culture='fr-CA'>Bonjour</Localized></Text></LabelString></Labels>" +
                "<Settings><Setting ID='2' Type='Culture'>" + names + "<SettingValue> auto </SettingValue></Setting></Settings>" +
                "<Images><Image ID='6'>" + names + "<FileName>logo.gif</FileName><AllowedExtensions><Extension Type='image/gif'>.gif</Extension></AllowedExtensions><Resolution><Width>120</Width><Height>40</Height></Resolution></Image></Images>" +
                "<HTMLContents><HTMLContent ID='4'>" + names + "<FileName>home.html</FileName></HTMLContent></HTMLContents>" +
                "<StyleSheets><StyleSheetContent ID='3'>" + names + "<FileName>site.css</FileName></StyleSheetContent></StyleSheets>" +
                "</Customization>");
            return root;
        }

        [Fact]
        public void CustomizationIsLoadedChangedSavedAndLoadedAgain()
        {
            string root = NewRoot();
            CustomizationManager manager = new CustomizationManager();
            // The folder and the file both carry the customization's name, Default/Default.xml.
            Customization loaded = manager.LoadCustomizationFromFile(Path.Combine(root, "Default", "Default.xml"), true);

            Assert.True(loaded.IsReadOnly);
            Assert.Equal("Hello", loaded.CustomItems.OfType<CustomLabel>().Single().Text["en-US"].LongText);
            Assert.Equal("auto", loaded.CustomItems.OfType<CustomSetting>().Single().SettingValue);
            Assert.Equal("logo.gif", loaded.RepositoryFiles.Single().FileName);

            // Saving a read-only customization over itself is refused.
            Assert.Throws<CustomizationException>(() => manager.SaveCustomizationToFile(loaded, Path.Combine(root, "Default", "Default.xml"), "Default"));

            // Both changes are made on the loaded object only; nothing reaches disk until the save
            // to Blue.
            loaded.CustomItems.OfType<CustomSetting>().Single().SettingValue = "fr-CA";
            loaded.CustomItems.OfType<CustomStyle>().Single().FileContent = new[] { "body { color: blue; }" };
            // NewRoot makes no Blue folder, so the save must create it before the load below can
            // succeed.
            string bluePath = Path.Combine(root, "Blue", "Blue.xml");
            manager.SaveCustomizationToFile(loaded, bluePath, "Blue");

            // The reload checks more than the two changes: the unchanged HTML content, the fr-CA
            // label text, the image's resolution and extension and the repository file must all
            // come back under the new name.
            Customization blue = manager.LoadCustomizationFromFile(bluePath, true);
            Assert.Equal("Blue", blue.Name);
            Assert.Equal("fr-CA", blue.CustomItems.OfType<CustomSetting>().Single().SettingValue);
            Assert.Equal("body { color: blue; }", blue.CustomItems.OfType<CustomStyle>().Single().FileContent.Single());
            Assert.Equal("<p>Welcome</p>", blue.CustomItems.OfType<CustomHTML>().Single().FileContent.Single());
            Assert.Equal("Bonjour", blue.CustomItems.OfType<CustomLabel>().Single().Text["fr-CA"].LongText);
            // The resolution height is compared as the string "40", not as a number.
            Assert.Equal("40", blue.CustomItems.OfType<CustomImage>().Single().SuggestedResolution.Height);
            Assert.Equal(".gif", blue.CustomItems.OfType<CustomImage>().Single().AllowedExtension.Single().Extension);
            Assert.Equal("logo.gif", blue.RepositoryFiles.Single().FileName);
            Directory.Delete(root, true);
        }

        [Fact]
        public void MissingConfigIsCreatedWithACopyOfTheDefaultAndAResetCopySavesInPlace()
        {
            string root = NewRoot();
            string user = Path.Combine(root, "User");
            // The user folder starts empty, so no configuration file named Config exists there
            // yet.
            Directory.CreateDirectory(user);
            File.Move(Path.Combine(root, "Default", "Default.xml"), Path.Combine(root, "Default", "DefaultCustomization.xml"));
            Directory.Move(Path.Combine(root, "Default"), Path.Combine(root, "DefaultCustomization"));
            CustomizationManager manager = new CustomizationManager();

            // The first load has no configuration to read; the assertions below show it leaves a
            // configuration and a customization copy behind in the user folder.
            CustomizationConfig config = manager.LoadCustomizationConfigurationFromFile(user, root, "Config");

            // A second load must agree with the first: the same current name, and a list holding
            // only that name.
            CustomizationConfig reread = manager.LoadCustomizationConfigurationFromFile(user, root, "Config");
            Assert.Equal(config.CurrentCustomizationName, reread.CurrentCustomizationName);
            Assert.Equal(new[] { config.CurrentCustomizationName }, reread.CustomizationList);
            string name = config.CurrentCustomizationName;
            // The copy sits at user/name/name.xml and still has the default's black style sheet.
            Customization copy = manager.LoadCustomizationFromFile(Path.Combine(user, name, name + ".xml"), true);
            Assert.Equal(name, copy.Name);
            Assert.Equal("body { color: black; }", copy.CustomItems.OfType<CustomStyle>().Single().FileContent.Single());

            // The reset copy is the operator's own: it is saved in place.
            manager.ResetCustomizationToDefault(config, user + Path.DirectorySeparatorChar, root + Path.DirectorySeparatorChar, "Config");
            // The path is built from config after the reset, not from name, so it follows whatever
            // current name the reset leaves; the reset call above passes its folders with a
            // trailing separator.
            string reset = Path.Combine(user, config.CurrentCustomizationName, config.CurrentCustomizationName + ".xml");
            Customization resetCopy = manager.LoadCustomizationFromFile(reset, true);
            resetCopy.CustomItems.OfType<CustomSetting>().Single().SettingValue = "fr-CA";
            // Unlike the read-only default in the first test, this save over the file's own path
            // must not throw, and the reload shows the new value.
            manager.SaveCustomizationToFile(resetCopy, reset, config.CurrentCustomizationName);
            Assert.Equal("fr-CA", manager.LoadCustomizationFromFile(reset, true).CustomItems.OfType<CustomSetting>().Single().SettingValue);
            Directory.Delete(root, true);
        }
    }
}
