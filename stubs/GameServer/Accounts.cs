// Stands in for the game's login and game servers: the login server's accounts, kept in memory.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GameServer
{
    internal sealed class Account
    {
        public int Id;
        public string Name;
        public string Password;
        public string Phone = "";
        public string Email = "";
        public long BanUntilMs;        // 0 none, -1 for ever, else a Unix time in ms
        public bool IsGuest;           // made by quick login
        public bool Activated;

        // 0 when not banned, -1 for ever, else the seconds left.
        public int BanRemaining()
        {
            if (BanUntilMs == -1) return -1;
            long left = BanUntilMs - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return left <= 0 ? 0 : (int)Math.Min(int.MaxValue, (left + 999) / 1000);
        }
    }

    internal struct LoginResult
    {
        public short Result;
        public Account Account;  // null when unknown
        public int Limit;        // ban seconds left, -1 for ever
    }

    // Every method takes the one lock, so UDP, HTTP and typed commands can call at once.
    internal sealed class Accounts
    {
        private static readonly Regex NameRule = new Regex("^[A-Za-z0-9]{6,12}$");
        private static readonly Regex PhoneRule = new Regex("^[0-9]{11}$");
        private static readonly Regex EmailRule = new Regex(@"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");

        private readonly object gate = new object();
        private readonly Dictionary<string, Account> byName = new Dictionary<string, Account>(StringComparer.Ordinal);
        private readonly Dictionary<string, Account> codes = new Dictionary<string, Account>(StringComparer.Ordinal); // code -> who used it
        private readonly Random random = new Random();
        private int nextId = 1000;
        private int nextGuest = 1;
        private Account last; // the account that logged in last

        public Accounts(IEnumerable<string> activationCodes)
        {
            if (activationCodes != null)
                foreach (string c in activationCodes)
                    if (!string.IsNullOrWhiteSpace(c)) codes[c.Trim()] = null;
        }

        public static bool FitsRule(string s) { return s != null && NameRule.IsMatch(s); }

        private Account Add(string name, string pwd)
        {
            Account a = new Account { Id = nextId++, Name = name, Password = pwd };
            byName[name] = a;
            return a;
        }

        private static LoginResult Ok(Account a) { return new LoginResult { Result = 0, Account = a }; }
        private static LoginResult Fail(short r) { return new LoginResult { Result = r }; }

        public short Register(string name, string pwd)
        {
            lock (gate)
            {
                if (!FitsRule(name)) return -4;
                if (!FitsRule(pwd)) return -5;
                if (byName.ContainsKey(name)) return -3;
                Add(name, pwd);
                return 0;
            }
        }

        public LoginResult Login(string name, string pwd)
        {
            lock (gate)
            {
                Account a;
                if (name == null || !byName.TryGetValue(name, out a) || a.Password != pwd) return Fail(-3);
                int ban = a.BanRemaining();
                if (ban != 0) return new LoginResult { Result = -8, Account = a, Limit = ban };
                last = a; // the password was right: an activation code that follows applies to it
                if (codes.Count > 0 && !a.Activated) return new LoginResult { Result = -4, Account = a };
                return Ok(a);
            }
        }

        public LoginResult Activate(string code)
        {
            lock (gate)
            {
                Account owner;
                if (code == null || last == null || !codes.TryGetValue(code.Trim(), out owner)) return Fail(-5);
                if (owner != null && owner != last) return Fail(-6);
                if (last.Activated) return Fail(-7);
                codes[code.Trim()] = last;
                last.Activated = true;
                return Ok(last);
            }
        }

        public LoginResult ChannelLogin(string channel, string session1)
        {
            lock (gate)
            {
                string name = "ch" + channel + "_" + session1;
                Account a;
                if (!byName.TryGetValue(name, out a)) a = Add(name, RandomText(8));
                last = a;
                return Ok(a);
            }
        }

        public LoginResult QuickLogin(string name, string pwd)
        {
            lock (gate)
            {
                Account a;
                if (string.IsNullOrEmpty(name))
                {
                    do name = "guest" + (nextGuest++).ToString("D6"); while (byName.ContainsKey(name));
                    a = Add(name, RandomText(8));
                    a.IsGuest = true;
                }
                else if (!byName.TryGetValue(name, out a) || !a.IsGuest || a.Password != pwd)
                {
                    return Fail(-1);
                }
                last = a;
                return Ok(a);
            }
        }

        // On 0, account and pwd are the new ones.
        public short ChangeQuickAccount(string newName, string newPwd)
        {
            lock (gate)
            {
                if (last == null || !last.IsGuest) return -6;
                if (!FitsRule(newName)) return -4;
                if (!FitsRule(newPwd)) return -5;
                if (byName.ContainsKey(newName)) return -3;
                byName.Remove(last.Name);
                last.Name = newName;
                last.Password = newPwd;
                last.IsGuest = false;
                byName[newName] = last;
                return 0;
            }
        }

        public short FindPassword(string name, string email, string phone)
        {
            lock (gate)
            {
                Account a;
                if (name == null || !byName.TryGetValue(name, out a)) return -3;
                if (!string.IsNullOrEmpty(phone)) return (short)(a.Phone.Length > 0 && a.Phone == phone ? 0 : -1);
                if (!string.IsNullOrEmpty(email))
                {
                    if (a.Email.Length == 0) return -5;
                    return (short)(string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase) ? 1 : -2);
                }
                return -1;
            }
        }

        public short ChangePassword(string name, string old, string pwd, string confirm)
        {
            lock (gate)
            {
                Account a;
                if (name == null || !byName.TryGetValue(name, out a) || a.Password != old) return -1;
                if (!FitsRule(pwd)) return -3;
                if (pwd != confirm) return -4;
                a.Password = pwd;
                return 0;
            }
        }

        public short Bind(string phone, string email)
        {
            lock (gate)
            {
                if (last == null) return -1;
                if (!string.IsNullOrEmpty(phone))
                {
                    if (!PhoneRule.IsMatch(phone)) return -3;
                    foreach (Account o in byName.Values)
                        if (o != last && o.Phone == phone) return -5;
                    last.Phone = phone;
                    return 0;
                }
                if (email == null || !EmailRule.IsMatch(email)) return -4;
                foreach (Account o in byName.Values)
                    if (o != last && string.Equals(o.Email, email, StringComparison.OrdinalIgnoreCase)) return -6;
                if (last.Email.Length > 0) return -7;
                last.Email = email;
                return 1;
            }
        }

        // seconds: -1 for ever, 0 lifts the ban. False when there is no such account.
        public bool Ban(string name, int seconds)
        {
            lock (gate)
            {
                Account a;
                if (!byName.TryGetValue(name, out a)) return false;
                a.BanUntilMs = seconds < 0 ? -1 : seconds == 0 ? 0 : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + seconds * 1000L;
                return true;
            }
        }

        private string RandomText(int n)
        {
            const string chars = "abcdefghijkmnpqrstuvwxyz23456789";
            char[] c = new char[n];
            for (int i = 0; i < n; i++) c[i] = chars[random.Next(chars.Length)];
            return new string(c);
        }
    }
}
