using System;
using System.IO;
using System.Xml.Serialization;
using LorriNor.Library.Helpers;
using LorriNor.Library.ProviderManagement;

// The open document and the program's configuration (AppSettings, kept in one file under the user's application data).
internal static class AppContext
{
    private static AppSettings configuration;
    private static ProviderManager providerManager;
    private static string currentFilePath;
    private static EventHandler<EventArgs> newDocument;
    private static EventHandler<EventArgs> documentChanged;
    private static ContactTable contacts;
    private static EventHandler<EventArgs> contactsChanged;

    public static string GetConfigurationPath()
    {
        return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AutoDialer"), "AutoDialer.settings.xml");
    }

    public static AppSettings GetConfiguration()
    {
        if (configuration == null)
        {
            configuration = AppSettings.Load(GetConfigurationPath());
        }
        return configuration;
    }

    // The provider lines of the stored profiles, read at the first use and after each change.
    public static ProviderManager GetProviderManager()
    {
        if (providerManager == null)
        {
            providerManager = new ProviderManager();
            providerManager.Update(GetConfiguration().GetDialer().GetProfiles());
        }
        return providerManager;
    }

    public static void SaveConfiguration()
    {
        GetConfiguration().Save(GetConfigurationPath());
    }

    // Opens the document named on the command line.
    public static void OpenDocument(string path)
    {
        Guard.ArgumentNotNullOrWhiteString(path, "path");
        ContactTable table = new ContactTable();
        if (File.Exists(path))
        {
            table.Load(path);
        }
        contacts = table;
        currentFilePath = path;
        EventHelper.Fire(contactsChanged, null, EventArgs.Empty);
        EventHelper.Fire(newDocument, null, EventArgs.Empty);
    }

    // The call list (the document).
    public static ContactTable GetContacts()
    {
        if (contacts == null)
        {
            contacts = new ContactTable();
        }
        return contacts;
    }

    public static void SaveContacts(string path)
    {
        GetContacts().Save(path);
        currentFilePath = path;
        EventHelper.Fire(documentChanged, null, EventArgs.Empty);
    }

    public static void AddContactsChanged(EventHandler<EventArgs> handler)
    {
        contactsChanged += handler;
    }

    public static string GetCurrentFilePath()
    {
        return currentFilePath;
    }

    public static void AddNewDocumentHandler(EventHandler<EventArgs> handler)
    {
        newDocument += handler;
    }

    public static void AddDocumentChangedHandler(EventHandler<EventArgs> handler)
    {
        documentChanged += handler;
    }
}

// The program's settings file. A setting is a public read/write property (XmlSerializer stores it)
// with the accessors its callers use; a missing element keeps the default set here.
[XmlRoot("AutoDialer")]
public sealed class AppSettings
{
    public AppSettings()
    {
        Dialing = new DialingSettings();
        Dialer = new DialerSettings();
        LoggingDirectory = string.Empty;
    }

    public DialingSettings Dialing { get; set; }

    public bool LoggingEnabled { get; set; }

    public string LoggingDirectory { get; set; }

    public DialerSettings Dialer { get; set; }

    public DialerSettings GetDialer()
    {
        return Dialer;
    }

    public OptionSettings Options { get; set; } = new OptionSettings();

    public OptionSettings GetOptions()
    {
        return Options;
    }

    public DialingSettings GetDialing()
    {
        return Dialing;
    }

    public bool IsLoggingEnabled()
    {
        return LoggingEnabled;
    }

    public string GetLoggingDirectory()
    {
        return LoggingDirectory;
    }

    public static AppSettings Load(string path)
    {
        if (!File.Exists(path))
        {
            return new AppSettings();
        }
        using (FileStream stream = File.OpenRead(path))
        {
            return (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
        }
    }

    public void Save(string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (FileStream stream = File.Create(path))
        {
            new XmlSerializer(typeof(AppSettings)).Serialize(stream, this);
        }
    }
}

// The message played into each call.
public sealed class DialingSettings
{
    public DialingSettings()
    {
        FilePath = string.Empty;
    }

    public string FilePath { get; set; }

    public void SetFilePath(string value)
    {
        FilePath = value;
    }

    public string TextContent { get; set; }

    // The view's fileModeRadioButton, which enables the text panel: true = speak TextContent.
    public bool FileMode { get; set; }

    public string GetFilePath() { return FilePath ?? string.Empty; }
    public string GetTextContent() { return TextContent ?? string.Empty; }
    public void SetTextContent(string value) { TextContent = value; }
    public bool IsTextMode() { return FileMode; }
    public void SetTextMode(bool value) { FileMode = value; }
}
