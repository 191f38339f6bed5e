using System;
using System.Xml;
using LorriNor.Library.Helpers;
using AutoDialer.Licensing;

internal sealed class LicenseCredentials
{
    private string licenseKey;
    private string customerName;
    private string organization;
    private string contactEmail;
    private AutoDialer.Licensing.CredentialStatus status;
    private string notes;

    public LicenseCredentials()
    {
    }

    public string LicenseKey()
    {
        return licenseKey;
    }

    public void LicenseKey(string value)
    {
        licenseKey = value;
    }

    public string CustomerName()
    {
        return customerName;
    }

    public void CustomerName(string value)
    {
        customerName = value;
    }

    public string Organization()
    {
        return organization;
    }

    public void Organization(string value)
    {
        organization = value;
    }

    public string ContactEmail()
    {
        return contactEmail;
    }

    public void ContactEmail(string value)
    {
        contactEmail = value;
    }

    public AutoDialer.Licensing.CredentialStatus Status()
    {
        return status;
    }

    public void Status(AutoDialer.Licensing.CredentialStatus value)
    {
        status = value;
    }

    public string Notes()
    {
        return notes;
    }

    public void Notes(string value)
    {
        notes = value;
    }

    public override string ToString()
    {
        string s = string.Format(ResourceKeys.bbe(2018008159), LicenseKey(), CustomerName(), Organization(), ContactEmail(), Status());
        return s;
    }

    public static LicenseCredentials FromXml(string xml)
    {
        Guard.ArgumentNotNullOrWhiteString(xml, ResourceKeys.bbe(2018008103));
        XmlDocument document = new XmlDocument();
        document.XmlResolver = null;
        document.LoadXml(xml);
        LicenseCredentials credentials = null;
        XmlNode root = document.SelectSingleNode(ResourceKeys.bbe(2018008529));
        if (root != null && root.Attributes != null)
        {
            credentials = new LicenseCredentials();
            credentials.LicenseKey(root.Attributes[ResourceKeys.bbe(2018007359)] != null ? root.Attributes[ResourceKeys.bbe(2018007359)].Value : string.Empty);
            credentials.CustomerName(root.Attributes[ResourceKeys.bbe(2018008519)] != null ? root.Attributes[ResourceKeys.bbe(2018008519)].Value : string.Empty);
            credentials.Organization(root.Attributes[ResourceKeys.bbe(2018008564)] != null ? root.Attributes[ResourceKeys.bbe(2018008564)].Value : string.Empty);
            credentials.ContactEmail(root.Attributes[ResourceKeys.bbe(2018008549)] != null ? root.Attributes[ResourceKeys.bbe(2018008549)].Value : string.Empty);
            credentials.Notes(root.Attributes[ResourceKeys.bbe(2018007420)] != null ? root.Attributes[ResourceKeys.bbe(2018007420)].Value : string.Empty);
            credentials.Status(root.Attributes[ResourceKeys.bbe(2018008217)] != null ? (AutoDialer.Licensing.CredentialStatus)Enum.Parse(typeof(AutoDialer.Licensing.CredentialStatus), root.Attributes[ResourceKeys.bbe(2018008217)].Value, true) : AutoDialer.Licensing.CredentialStatus.Unknown);
        }
        return credentials;
    }
}
