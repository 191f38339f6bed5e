using System;
using System.Net;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;
using LorriNor.Library.Helpers;

internal static class LicenseGate
{
    private static EventHandler<EventArgs> stateChanged;
    private static bool licenseFlag = true;
    private static bool launchAllowed = true;

    public static bool IsLicensed()
    {
        return licenseFlag;
    }

    public static bool IsLaunchAllowed()
    {
        return launchAllowed;
    }

    public static void CheckLaunchPermission()
    {
        try
        {
            AutoDialer.LorriNor.Services.Application actualService = new AutoDialer.LorriNor.Services.Application();
            actualService.Url = ResourceKeys.bbe(2018007747);
            launchAllowed = actualService.AllowLaunch(NetworkHelper.MachineId);
        }
        catch (Exception)
        {
            launchAllowed = true;
        }
    }

    public static bool ActivateLicense(string licenseKey)
    {
        Guard.ArgumentNotNullOrWhiteString(licenseKey, ResourceKeys.bbe(2018007704));
        string url = string.Format(ResourceKeys.bbe(2018007691), ResourceKeys.bbe(2018007764), licenseKey, NetworkHelper.MachineId);
        ActivationResponse response = SendRequest(url);
        if (response == null)
        {
            SetLicenseFlag(false);
            return false;
        }
        if (response.IsValid())
        {
            DeleteRegistryTree(ResourceKeys.bbe(2018007552));
            SetLicenseFlag(true);
        }
        return response.IsValid();
    }

    public static bool DeactivateLicense(string licenseKey)
    {
        Guard.ArgumentNotNullOrWhiteString(licenseKey, ResourceKeys.bbe(2018007704));
        string url = string.Format(ResourceKeys.bbe(2018007589), ResourceKeys.bbe(2018007764), licenseKey, NetworkHelper.MachineId);
        ActivationResponse response = SendRequest(url);
        if (response == null)
        {
            SetLicenseFlag(true);
            return false;
        }
        if (response.IsValid())
        {
            WriteRegistryValue(ResourceKeys.bbe(2018007992), licenseKey);
            SetLicenseFlag(false);
        }
        return response.IsValid();
    }

    public static void VerifyStoredLicense()
    {
        string licenseKey = ReadRegistryValue(ResourceKeys.bbe(2018007992));
        ValidateTrialStatus(licenseKey);
    }

    public static void ValidateTrialStatus(string licenseKey)
    {
        try
        {
            DateTime lastRun = ReadProtectedDate(ResourceKeys.bbe(2018007979));
            DateTime now = DateTime.Now;
            if (lastRun < now)
            {
                WriteProtectedDate(ResourceKeys.bbe(2018007979), now);
            }
            if (string.IsNullOrEmpty(licenseKey))
            {
                SetLicenseFlag(true);
                return;
            }
            string url = string.Format(ResourceKeys.bbe(2018007903), ResourceKeys.bbe(2018007764), licenseKey, NetworkHelper.MachineId, WinMessages.adc());
            ActivationResponse response = SendRequest(url);
            if (response != null && response.IsValid())
            {
                WriteRegistryValue(ResourceKeys.bbe(2018007992), licenseKey);
                WriteProtectedDate(ResourceKeys.bbe(2018008260), now);
                SetLicenseFlag(false);
            }
            else
            {
                if (response == null)
                {
                    DateTime lastCheck = ReadProtectedDate(ResourceKeys.bbe(2018008260));
                    bool invalidDates = DateTime.MinValue.Equals(lastCheck) || lastRun > now || lastCheck > now || lastCheck > lastRun;
                    if (invalidDates)
                    {
                        SetLicenseFlag(true);
                    }
                    else
                    {
                        bool withinGrace = lastCheck.AddDays(3) > now;
                        SetLicenseFlag(!withinGrace);
                    }
                }
            }
        }
        catch
        {
            SetLicenseFlag(true);
        }
    }

    public static void AddStateListener(EventHandler<EventArgs> listener)
    {
        EventHandler<EventArgs> current = stateChanged;
        EventHandler<EventArgs> expected;
        do
        {
            expected = current;
            EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(expected, listener);
            current = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref stateChanged, combined, expected);
        } while ((object)current != (object)expected);
    }

    public static void RemoveStateListener(EventHandler<EventArgs> listener)
    {
        EventHandler<EventArgs> current = stateChanged;
        EventHandler<EventArgs> expected;
        do
        {
            expected = current;
            EventHandler<EventArgs> remaining = (EventHandler<EventArgs>)Delegate.Remove(expected, listener);
            current = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref stateChanged, remaining, expected);
        } while ((object)current != (object)expected);
    }

    public static string ReadRegistryValue(string name)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        RegistryKey rk = Registry.CurrentUser.OpenSubKey(ResourceKeys.bbe(2018007552), false);
        if (rk == null)
        {
            return string.Empty;
        }
        try
        {
            object value = rk.GetValue(name);
            return value != null ? value.ToString() : string.Empty;
        }
        finally
        {
            if (rk != null)
            {
                rk.Close();
            }
        }
    }

    private static ActivationResponse SendRequest(string url)
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = ResourceKeys.bbe(2018007480);
            request.Timeout = 30000; //ms
            request.ContentLength = 0L;

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            return new ActivationResponse(response);
        }
        catch
        {
            return null;
        }
    }

    private static void SetLicenseFlag(bool value)
    {
        bool previous = licenseFlag;
        licenseFlag = value;
        if (previous != licenseFlag)
        {
            EventHelper.Fire<EventArgs>(stateChanged, new object(), EventArgs.Empty);
        }
    }

    private static void DeleteRegistryTree(string name)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        Registry.CurrentUser.DeleteSubKeyTree(name);
    }

    private static void WriteRegistryValue(string name, string value)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        Guard.ArgumentNotNullOrWhiteString(value, ResourceKeys.bbe(2018007091));
        RegistryKey rk = Registry.CurrentUser.OpenSubKey(ResourceKeys.bbe(2018007552), true);
        try
        {
            if (rk == null)
            {
                rk = Registry.CurrentUser.CreateSubKey(ResourceKeys.bbe(2018007552));
            }
            if (rk != null)
            {
                rk.SetValue(name, value);
            }
        }
        finally
        {
            if (rk != null)
            {
                rk.Close();
            }
        }
    }

    private static void WriteProtectedDate(string name, DateTime date)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        try
        {
            string valueName = HashValueName(name);
            if (string.IsNullOrEmpty(valueName))
            {
                return;
            }
            long encoded = date.Ticks ^ NetworkHelper.MacAddr;
            WriteRegistryValue(valueName, encoded.ToString());
        }
        catch (Exception)
        {
        }
    }

    private static DateTime ReadProtectedDate(string name)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        string valueName = HashValueName(name);
        if (string.IsNullOrEmpty(valueName))
        {
            return DateTime.MinValue;
        }
        string stored = ReadRegistryValue(valueName);
        if (string.IsNullOrEmpty(stored))
        {
            return DateTime.MinValue;
        }
        long ticks;
        if (!long.TryParse(stored, out ticks))
        {
            return DateTime.MinValue;
        }
        ticks ^= NetworkHelper.MacAddr;
        return new DateTime(ticks);
    }

    private static string HashValueName(string name)
    {
        Guard.ArgumentNotNullOrWhiteString(name, ResourceKeys.bbe(2018007400));
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        string input = name + NetworkHelper.MachineId;
        byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
        return BitConverter.ToString(hash).ToLower().Replace(ResourceKeys.bbe(2018008316), string.Empty);
    }
}
