using System;

public static class CompactHeaderNames
{
    #region Public methods

    public static string CompactHeaderName(string headerName)
    {
        // Argument validations.
        ArgumentGuard3.ArgumentValidNotNull(headerName, "headerName");

        string name = headerName.Trim().ToLower();

        if (name == ResourceKeys.Get(2018000036).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000512);
        }

        else if (name == ResourceKeys.Get(2017999954).Trim().ToLower())
        {
            return ResourceKeys.Get(2017998968);
        }

        else if (name == ResourceKeys.Get(2018000520).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000545);
        }

        else if (name == ResourceKeys.Get(2018000278).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000553);
        }

        else if (name == ResourceKeys.Get(2018000298).Trim().ToLower())
        {
            return ResourceKeys.Get(2017998960);
        }

        else if (name == ResourceKeys.Get(2018000048).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000465);
        }

        else if (name == ResourceKeys.Get(2018000473).Trim().ToLower())
        {
            return ResourceKeys.Get(2017999818);
        }

        else if (name == ResourceKeys.Get(2018000455).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000503);
        }

        else if (name == ResourceKeys.Get(2018000061).Trim().ToLower())
        {
            return ResourceKeys.Get(2017998952);
        }

        else if (name == ResourceKeys.Get(2018000364).Trim().ToLower())
        {
            return ResourceKeys.Get(2017999810);
        }

        else if (name == ResourceKeys.Get(2018000511).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000400);
        }

        else if (name == ResourceKeys.Get(2018000408).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000393);
        }

        else if (name == ResourceKeys.Get(2018000433).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000427);
        }

        else if (name == ResourceKeys.Get(2018000851).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000841);
        }

        else if (name == ResourceKeys.Get(2018000881).Trim().ToLower())
        {
            return ResourceKeys.Get(2017998944);
        }

        else if (name == ResourceKeys.Get(2018000893).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000879);
        }

        else if (name == ResourceKeys.Get(2018000791).Trim().ToLower())
        {
            return ResourceKeys.Get(2017998864);
        }

        else if (name == ResourceKeys.Get(2018000778).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000827);
        }

        else if (name == ResourceKeys.Get(2018000803).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000727);
        }

        else if (name == ResourceKeys.Get(2018000735).Trim().ToLower())
        {
            return ResourceKeys.Get(2018000754);
        }

        return null;
    }

    public static string ExpandHeaderName(string headerName)
    {
        // Argument validations.
        ArgumentGuard3.ArgumentValidNotNull(headerName, "headerName");

        headerName = headerName.Trim().ToLower();

        if (headerName == ResourceKeys.Get(2018000512))
        {
            return ResourceKeys.Get(2018000036);
        }

        else if (headerName == ResourceKeys.Get(2017998968))
        {
            return ResourceKeys.Get(2017999954);
        }

        else if (headerName == ResourceKeys.Get(2018000545))
        {
            return ResourceKeys.Get(2018000520);
        }

        else if (headerName == ResourceKeys.Get(2018000553))
        {
            return ResourceKeys.Get(2018000278);
        }

        else if (headerName == ResourceKeys.Get(2017998960))
        {
            return ResourceKeys.Get(2018000298);
        }

        else if (headerName == ResourceKeys.Get(2018000465))
        {
            return ResourceKeys.Get(2018000048);
        }

        else if (headerName == ResourceKeys.Get(2017999818))
        {
            return ResourceKeys.Get(2018000473);
        }

        else if (headerName == ResourceKeys.Get(2018000503))
        {
            return ResourceKeys.Get(2018000455);
        }

        else if (headerName == ResourceKeys.Get(2017998952))
        {
            return ResourceKeys.Get(2018000061);
        }

        else if (headerName == ResourceKeys.Get(2017999810))
        {
            return ResourceKeys.Get(2018000364);
        }

        else if (headerName == ResourceKeys.Get(2018000400))
        {
            return ResourceKeys.Get(2018000511);
        }

        else if (headerName == ResourceKeys.Get(2018000393))
        {
            return ResourceKeys.Get(2018000408);
        }

        else if (headerName == ResourceKeys.Get(2018000427))
        {
            return ResourceKeys.Get(2018000433);
        }

        else if (headerName == ResourceKeys.Get(2018000841))
        {
            return ResourceKeys.Get(2018000851);
        }

        else if (headerName == ResourceKeys.Get(2017998944))
        {
            return ResourceKeys.Get(2018000881);
        }

        else if (headerName == ResourceKeys.Get(2018000879))
        {
            return ResourceKeys.Get(2018000893);
        }

        else if (headerName == ResourceKeys.Get(2017998864))
        {
            return ResourceKeys.Get(2018000791);
        }

        else if (headerName == ResourceKeys.Get(2018000827))
        {
            return ResourceKeys.Get(2018000778);
        }

        else if (headerName == ResourceKeys.Get(2018000727))
        {
            return ResourceKeys.Get(2018000803);
        }

        else if (headerName == ResourceKeys.Get(2018000754))
        {
            return ResourceKeys.Get(2018000735);
        }

        return null;
    }

    #endregion
}
