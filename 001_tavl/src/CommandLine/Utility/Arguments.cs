/*
 * Parses command-line tokens into a case-insensitive name-to-value dictionary. A parameter starts
 * with -, -- or /, and its value either follows after = or : in the same token or comes as the
 * next token. A switch with no value is stored as "true", and for a repeated name the first
 * occurrence wins. ParseParams then groups the known names into user, server and proxy
 * dictionaries and sets the matching flags.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace tavl.CommandLine.Utility
{

    public class Arguments
    {

        /// <summary>
        /// StringDictionary keys are case-insensitive, so -User and -user are the same parameter.
        /// </summary>
        private readonly StringDictionary _parameters;

        private bool _user = false;
        private bool _server = false;
        private bool _proxy = false;
        private bool _proxyAuth = false;

        private StringDictionary _userArgs;
        private StringDictionary _serverArgs;
        private StringDictionary _proxyArgs;

        public Arguments(string[] args)
        {
            _parameters = new StringDictionary();
            // Splits off a leading -, -- or / and the first = or : separator. Because the split is
            // limited to three parts, "/param3:\"Test-:-work\"" gives "", "param3" and the quoted
            // rest.
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips one optional quote at each end, so '--=nice=--' becomes --=nice=--.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            string Parameter = null;
            string[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach (string Txt in args)
            {
                // Look for new parameters (-,/ or --) and a
                // possible enclosed value (=,:)
                Parts = (Parameter != null && !Regex.IsMatch(Txt, @"^-{1,2}|^/"))
                    ? new string[] { Txt }
                    : Spliter.Split(Txt, 3);

                // A token that does not begin with a prefix while a parameter is pending is taken
                // whole, so "-server host:8080" keeps "host:8080" intact. Otherwise the split
                // yields two parts for a bare parameter or three for a parameter with an attached
                // value.
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // A name that is already stored keeps its first value, and the later
                            // value is dropped.
                            if (!_parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");

                                _parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!_parameters.ContainsKey(Parameter))
                                _parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!_parameters.ContainsKey(Parameter))
                                _parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!_parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            _parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            ParseParams();
            // ParseParams has already run, so a trailing valueless switch is stored as "true" here
            // but takes no part in the user, server and proxy grouping.
            if (Parameter != null)
            {
                if (!_parameters.ContainsKey(Parameter))
                    _parameters.Add(Parameter, "true");
            }
        }


        // Retrieve a parameter value if it exists 
        public string this[string param]
        {
            // Returns null when the parameter was not given.
            get
            {
                return (_parameters[param]);
            }
        }

        public bool User
        {
            get
            {
                return _user;
            }
        }
        public bool Server
        {
            get
            {
                return _server;
            }
        }
        public bool Proxy
        {
            get
            {
                return _proxy;
            }
        }
        public bool ProxyAuth
        {
            get
            {
                return _proxyAuth;
            }
        }
        public int Count
        {
            get
            {
                return _parameters.Count;
            }
        }

        /// <summary>
        /// Returns null when no parameters were given, or when user lacks exactly one '@'.
        /// GetServer and GetProxy return null only when there are no parameters.
        /// </summary>
        public StringDictionary GetUser()
        {
            return _userArgs;
        }
        public StringDictionary GetServer()
        {
            return _serverArgs;
        }
        public StringDictionary GetProxy()
        {
            return _proxyArgs;
        }

        /// <summary>
        /// Leaves every grouped dictionary null and every flag false when no parameters were given.
        /// </summary>
        private void ParseParams()
        {
            if (_parameters.Count == 0) return;

            // For example "name@code" yields user "name" and clientcode "code". A value without
            // exactly one '@' leaves _userArgs null.
            var userData = (_parameters["user"] ?? string.Empty).Split('@');
            if (userData.Length == 2)
            {
                _userArgs = new StringDictionary();
                if (userData[0] != null)
                    _userArgs.Add("user", userData[0]);

                if (userData[1] != null)
                    _userArgs.Add("clientcode", userData[1]);

                if (_parameters["password"] != null)
                    _userArgs.Add("password", _parameters["password"]);

                if (_parameters["lang"] != null)
                    _userArgs.Add("lang", _parameters["lang"]);

                // User is true only when user, clientcode, password and lang are all present.
                if (_userArgs.Count == 4)
                    _user = true;
            }

            _serverArgs = new StringDictionary();


            if (_parameters["server"] != null)
                _serverArgs.Add("server", _parameters["server"]);

            if (_serverArgs.Count == 1)
                _server = true;

            _proxyArgs = new StringDictionary();
            int outPort = 0;
            if (_parameters["proxy"] != null)
                _proxyArgs.Add("proxy", _parameters["proxy"]);
            // The port is kept only when it parses as an int, so "-proxy-port abc" is dropped.
            if (_parameters["proxy-port"] != null && int.TryParse(_parameters["proxy-port"], out outPort))
                _proxyArgs.Add("proxy-port", _parameters["proxy-port"]);
            if (_parameters["proxy-user"] != null)
                _proxyArgs.Add("proxy-user", _parameters["proxy-user"]);
            if (_parameters["proxy-password"] != null)
                _proxyArgs.Add("proxy-password", _parameters["proxy-password"]);

            // Proxy needs a proxy host, a valid port, and a server. ProxyAuth additionally needs
            // both proxy-user and proxy-password, for example -server s -proxy p -proxy-port 8080
            // -proxy-user u -proxy-password x.
            if (_proxyArgs["proxy"] != null && _proxyArgs["proxy-port"] != null && _server)
            {
                _proxy = true;
                if (_proxyArgs["proxy-user"] != null && _proxyArgs["proxy-password"] != null)
                    _proxyAuth = true;
            }
        }
    }
}   
