// The game server's stand-in: the small in-memory player state, kept while the program runs.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class World
    {
        public string ServerName = "127.0.0.1";

        private readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
        private int nextId = 10001;

        /// <summary>The player of that account, made on its first login.</summary>
        public Player Login(string account)
        {
            lock (players)
            {
                Player player;
                if (!players.TryGetValue(account ?? "", out player))
                {
                    player = new Player { Id = nextId++, Account = account ?? "" };
                    players[player.Account] = player;
                }
                return player;
            }
        }

        public Player Find(int id)
        {
            lock (players)
            {
                foreach (var p in players.Values) if (p.Id == id) return p;
                return null;
            }
        }
    }

    public class Player
    {
        public int Id;
        public string Account;
        /// <summary>The role's name; empty until the role is created.</summary>
        public string Name = "";
        public int Icon;
        public int Level = 1;
        /// <summary>The role's experience (prestige) gained in its level.</summary>
        public int Exp;
        public int MapId = 1;
        /// <summary>The connection the role is in the game on; null while it is not.</summary>
        public Session Session;
        /// <summary>When the role last entered the game (seconds since 1970; 0 never).</summary>
        public int LastLogin;

        public bool HasRole
        {
            get { return Name.Length > 0; }
        }

        /// <summary>
        /// Experience gained: the role goes a level up each time it holds its level's LeaguePrestige
        /// LevelUpPrestige, which the level takes, while the table has a row for the next level.
        /// </summary>
        public void GainExp(int exp)
        {
            Exp += exp;
            var row = Tables.Row("LeaguePrestige", Level);
            while (row != null && Tables.Row("LeaguePrestige", Level + 1) != null && Exp >= Tables.Int(row, "LevelUpPrestige"))
            {
                Exp -= Tables.Int(row, "LevelUpPrestige");
                Level++;
                row = Tables.Row("LeaguePrestige", Level);
            }
        }

        private readonly Dictionary<Type, object> parts = new Dictionary<Type, object>();

        /// <summary>A part's own state for this player (made on first use), so parts need not edit this class.</summary>
        public T State<T>() where T : new()
        {
            lock (parts)
            {
                object state;
                if (!parts.TryGetValue(typeof(T), out state))
                {
                    state = new T();
                    parts[typeof(T)] = state;
                }
                if (state is Daily daily) daily.Check();
                return (T)state;
            }
        }
    }

    /// <summary>
    /// A state that keeps counts for a day (a level's fights, tasks, ...): on its first use on
    /// another day than theirs they begin anew, the day local, as sign-in and the gift window reckon it.
    /// </summary>
    public abstract class Daily
    {
        /// <summary>The day the counts are of.</summary>
        public DateTime Day = DateTime.Today;

        /// <summary>The counts begun anew (Renew) when today is another day than theirs.</summary>
        public void Check()
        {
            DateTime today = DateTime.Today;
            if (Day == today) return;
            Renew();
            Day = today;
        }

        /// <summary>Sets the day's counts back as a day begins (Day still the counts' day).</summary>
        protected abstract void Renew();
    }
}
