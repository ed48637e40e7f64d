/*
 * Three request clients, for user checks, password changes and permission lookups. Each is a GET
 * whose Parameters keys match the placeholders in its URI template. Each constructor replaces a
 * null or empty password with the text "[$EMPTY_STRING]", hashes it with the username through
 * GetPasswordHash, and only then adds it to Parameters, so the fields and parameters hold the
 * hash, not the plain password. RequestBody builds a JSON body from the same fields.
 */
using Zendador.Client.Auth;
using ZENDADOR.Client;
using ZENDADOR.Services;
using ZENDADOR.Services.Services.User;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

public class UserCheckClient : ZENDADORClientBase<List<UserCheckDTO>>
{
    protected string username;
    protected String password;
    protected bool passwordEncodingRequired;
    /// <summary>
    /// Sets no fields, leaving username and password null for derived classes to fill.
    /// </summary>
    protected UserCheckClient() { }
    public UserCheckClient(string baseUrl,string username, string password ,string format = "JSON", IAuth auth = null) : base(baseUrl, auth)
    {
        this.username = username;

        this.passwordEncodingRequired = true;
        if (String.IsNullOrEmpty(password))
            this.password = "[$EMPTY_STRING]";
        else
            this.password = password;

        // Hashing comes after the empty check, so the hash input is never null or empty, and
        // before Parameters.Add, so the "password" parameter carries the hash.
        this.password = this.passwordEncodingRequired ? ZENDADORSecurity.GetPasswordHash(username, this.password) : this.password;

        Parameters.Add("username", username);
        Parameters.Add("password", this.password);
        Parameters.Add("format", format);
    }

    protected override string RequestBody
    {
        get
        {
            // JsonConvert.ToString quotes and escapes the username, while the hashed password is
            // placed between literal quotes as it is. The format key is always "json", whatever
            // format argument the constructor received.
            return "{" +
                    "\"username\":" + JsonConvert.ToString(username) + "," +
                    "\"password\":\"" + password + "\"," +
                    "\"format\":\"json\"" + "}";

        }
    }
    protected override bool IsPost => false;
    protected override string UriTemplate
    {
        get
        {
            return "/UserCheck_Get/{username}/{password}/{format}";
        }
    }

}

public class UserPasswordChangeClient : ZENDADORClientBase<List<UserPasswordChangeDTO>>
{
    protected string username;
    protected String oldPassword;
    protected String newPassword;
    protected bool passwordEncodingRequired;

	protected UserPasswordChangeClient() { }
	public UserPasswordChangeClient(string baseUrl,string username, string oldPassword, string newPassword, string format = "JSON", IAuth auth = null) : base(baseUrl, auth)
    {
        this.username = username;
        Parameters.Add("username", username);
        this.passwordEncodingRequired = true;

        // Each password is checked on its own; an empty newPassword with a set oldPassword
        // replaces only the new one before hashing.
        this.oldPassword = String.IsNullOrEmpty(oldPassword) ? "[$EMPTY_STRING]" : oldPassword;
        this.newPassword = String.IsNullOrEmpty(newPassword) ? "[$EMPTY_STRING]" : newPassword;

        // Both hashes take the same username as their first argument, so changing the username
        // between calls would change both values.
        this.oldPassword = this.passwordEncodingRequired ? ZENDADORSecurity.GetPasswordHash(username, this.oldPassword) : this.oldPassword;
        this.newPassword = this.passwordEncodingRequired ? ZENDADORSecurity.GetPasswordHash(username, this.newPassword) : this.newPassword;

        Parameters.Add("oldPassword", this.oldPassword);
        Parameters.Add("newPassword", this.newPassword);
        Parameters.Add("format", format);
    }

    protected override string RequestBody
    {
        get
        {
            // Follows the same quoting rule as the user check body, with the two hashed passwords
            // in place of one.
            return "{" +
                    "\"username\":" + JsonConvert.ToString(username) + "," +
                    "\"oldPassword\":\"" + oldPassword + "\"," +
                    "\"newPassword\":\"" + newPassword + "\"," +
                    "\"format\":\"json\"" + "}";

        }
    }
    protected override bool IsPost => false;
    protected override string UriTemplate
    {
        get
        {
            return "/UserPassword_Set/{username}/{oldPassword}/{newPassword}/{format}";
        }
    }
}

public class UserPermissionsClient : ZENDADORClientBase<List<UserPermissionsDTO>>
{
    protected string username;

    protected string password;
    protected bool passwordEncodingRequired;
    protected UserPermissionsClient() { }
    public UserPermissionsClient(string baseUrl,string username, string password, string format = "JSON", IAuth auth = null) : base(baseUrl, auth)
    {
        this.username = username;

        this.passwordEncodingRequired = true;
        // passwordEncodingRequired was set true just above, so the last branch is the one taken:
        // the password, or the marker text when it is empty, is hashed with the username.
        if (!passwordEncodingRequired && String.IsNullOrEmpty(password))
            this.password = "[$EMPTY_STRING]";
        else if (!passwordEncodingRequired)
            this.password = password;
        else
            this.password = ZENDADORSecurity.GetPasswordHash(username, String.IsNullOrEmpty(password) ? "[$EMPTY_STRING]" : password);

        Parameters.Add("username", username);
        Parameters.Add("password", this.password);
        Parameters.Add("format", format);
    }


    protected override string RequestBody
    {
        get
        {

            // Builds the same body shape as UserCheckClient, so the two endpoints receive
            // identical fields for the same user.
            return "{" +
                    "\"username\":" + JsonConvert.ToString(username) + "," +
                    "\"password\":\"" + password + "\"," +
                    "\"format\":\"json\"" + "}";

        }
    }
    /// <summary>
    /// IsPost is false for all three clients.
    /// </summary>
    protected override bool IsPost => false;
    protected override string UriTemplate
    {
        get
        {
            return "/UserPermission_Get/{username}/{password}/{format}";
        }
    }
}
