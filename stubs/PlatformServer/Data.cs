// Stand-in for the platform's servers (not part of this project): the data they serve, read
// from data.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EntitySet.Common;

namespace PlatformServer
{
    public class User
    {
        public string LoginId;
        public string Password;
        public int UserId;
        public string Name;
        public int ImageIndex;
        public int Experience;
        public int Grade;
    }

    public class Game : GameInfo
    {
        public string Series;
        public string SeriesImage;
    }

    public class Data
    {
        public readonly List<User> Users = new List<User>();
        public readonly List<Game> Games = new List<Game>();
        public readonly List<HallInfo> Halls = new List<HallInfo>();
        /// <summary>
        /// Each user's collected game ids, in the order collected.
        /// </summary>
        public readonly Dictionary<int, List<int>> Favourites = new Dictionary<int, List<int>>();
        /// <summary>
        /// Each user's scores, by user id.
        /// </summary>
        public readonly Dictionary<int, List<GameScoreInfo>> Scores = new Dictionary<int, List<GameScoreInfo>>();

        public static Data Load(string file)
        {
            Data data = new Data();
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim() == "" || line.StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split('|');
                switch (f[0])
                {
                    case "user":
                        data.Users.Add(new User
                        {
                            LoginId = f[1], Password = f[2], UserId = int.Parse(f[3]), Name = f[4],
                            ImageIndex = int.Parse(f[5]), Experience = int.Parse(f[6]), Grade = int.Parse(f[7])
                        });
                        break;
                    case "game":
                        data.Games.Add(new Game
                        {
                            GameId = int.Parse(f[1]), GameName = f[2], GameCatelog = f[3], GameType = f[4],
                            GamePlayerCount = int.Parse(f[5]), GameRomName = f[6], GameSizeBytes = f[7],
                            GameImageName1 = f[8], GameImageName2 = f[9], GameFavoriteCount = int.Parse(f[10]),
                            Series = f[11], SeriesImage = f[12]
                        });
                        break;
                    case "hall":
                        Game game = data.Games.First(g => g.GameId == int.Parse(f[3]));
                        data.Halls.Add(new HallInfo
                        {
                            HallId = int.Parse(f[1]), HallName = f[2], GameId = game.GameId, GameName = game.GameName,
                            GameRomName = game.GameRomName, RomSize = game.GameSizeBytes, GameCatelog = game.GameCatelog,
                            GameDll = "", HallDll = "DeskInterface.dll", AllowPeopleInDeskCount = int.Parse(f[4]),
                            MaxDeskCount = 6, MaxPeopleCount = int.Parse(f[5]), ServerIP = "127.0.0.1",
                            ServerDxIP = "127.0.0.1", ServerWtIP = "127.0.0.1", ServerPort = int.Parse(f[6])
                        });
                        break;
                    case "favourite":
                        data.FavouritesOf(int.Parse(f[1])).Add(int.Parse(f[2]));
                        break;
                    case "score":
                        data.ScoresOf(int.Parse(f[1])).Add(new GameScoreInfo { GameId = int.Parse(f[2]), Score = int.Parse(f[3]) });
                        break;
                }
            }
            return data;
        }

        public List<int> FavouritesOf(int userId)
        {
            List<int> list;
            if (!Favourites.TryGetValue(userId, out list))
            {
                list = Favourites[userId] = new List<int>();
            }
            return list;
        }

        public List<GameScoreInfo> ScoresOf(int userId)
        {
            List<GameScoreInfo> list;
            if (!Scores.TryGetValue(userId, out list))
            {
                list = Scores[userId] = new List<GameScoreInfo>();
            }
            return list;
        }

        /// <summary>
        /// How many users have collected the game: its count in the data plus today's collections.
        /// </summary>
        public int TimesCollected(Game game)
        {
            return game.GameFavoriteCount + Favourites.Values.Count(f => f.Contains(game.GameId));
        }

        /// <summary>
        /// The library by type, console and name; the type "最热门" is the most collected.
        /// </summary>
        public List<GameInfo> GameList(string type, string console, string name)
        {
            IEnumerable<Game> games = Games;
            if (!string.IsNullOrEmpty(console))
            {
                games = games.Where(g => g.GameCatelog == console);
            }
            if (!string.IsNullOrEmpty(name))
            {
                games = games.Where(g => g.GameName.Contains(name));
            }
            if (type == "最热门")
            {
                games = games.OrderByDescending(TimesCollected).Take(10);
            }
            else if (!string.IsNullOrEmpty(type))
            {
                games = games.Where(g => g.GameType == type);
            }
            return games.Select(g => new GameInfo
            {
                GameId = g.GameId, GameName = g.GameName, GameCatelog = g.GameCatelog, GameType = g.GameType,
                GamePlayerCount = g.GamePlayerCount, GameRomName = g.GameRomName, GameSizeBytes = g.GameSizeBytes,
                GameImageName1 = g.GameImageName1, GameImageName2 = g.GameImageName2, GameFavoriteCount = TimesCollected(g)
            }).ToList();
        }

        /// <summary>
        /// The user's favourites as rows, those whose game or series name holds the name given.
        /// </summary>
        public List<vFavoriteGame> FavouriteRows(int userId, string name)
        {
            User user = Users.FirstOrDefault(u => u.UserId == userId);
            return FavouritesOf(userId).Select(id => Games.FirstOrDefault(g => g.GameId == id)).Where(g => g != null)
                .Where(g => string.IsNullOrEmpty(name) || g.GameName.Contains(name) || g.Series.Contains(name))
                .Select(g => new vFavoriteGame
                {
                    GameId = g.GameId, UserId = userId, UserName = user == null ? "" : user.Name, SerieName = g.Series,
                    GameName = g.GameName, GameCatelog = g.GameCatelog, GameType = g.GameType,
                    GamePlayerCount = g.GamePlayerCount, GameRomName = g.GameRomName, GameSizeBytes = g.GameSizeBytes,
                    GameImageName1 = g.GameImageName1, GameImageName2 = g.GameImageName2,
                    GameSeriesImageName = g.SeriesImage, gameQuantily = Games.Count(x => x.Series == g.Series)
                }).ToList();
        }

        /// <summary>
        /// The halls of the series' games that the user has collected, ordered by game.
        /// </summary>
        public List<HallInfo> HallList(int userId, string series)
        {
            List<int> favourites = FavouritesOf(userId);
            return Halls.Where(h => favourites.Contains(h.GameId)
                && Games.Any(g => g.GameId == h.GameId && g.Series == series)).OrderBy(h => h.GameId).ToList();
        }
    }
}
