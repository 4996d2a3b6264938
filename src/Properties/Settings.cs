/*
 * Keeps the album balance as user-scoped settings stored through ApplicationSettingsBase, reached
 * through the one Default instance. There are three int counts and three _Web counts stored as
 * strings, and all of them default to 0. A value set here changes only in memory until Save is
 * called. ServiceAndFileTests calls Reload after a login, so it expects UpdateBalance to have
 * saved what it set.
 */
using System.Configuration;

namespace PhotoAlbum.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from different threads are
        /// locked against each other.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        #region Album balance
        [UserScopedSetting, DefaultSettingValue("0")]
        public int totalAlbum
        {
            // The indexer returns object, so each getter casts to the type that its property
            // declares.
            get { return (int)this["totalAlbum"]; }
            set { this["totalAlbum"] = value; }
        }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int createdAlbum
        {
            get { return (int)this["createdAlbum"]; }
            set { this["createdAlbum"] = value; }
        }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int remainingAlbum
        {
            get { return (int)this["remainingAlbum"]; }
            set { this["remainingAlbum"] = value; }
        }
        /// <summary>
        /// With a string type, the default "0" is the text "0" rather than a number.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public string TotalAlbum_Web
        {
            get { return (string)this["TotalAlbum_Web"]; }
            set { this["TotalAlbum_Web"] = value; }
        }
        [UserScopedSetting, DefaultSettingValue("0")]
        public string AlbumCreated_Web
        {
            get { return (string)this["AlbumCreated_Web"]; }
            set { this["AlbumCreated_Web"] = value; }
        }
        [UserScopedSetting, DefaultSettingValue("0")]
        public string AlbumRemaining_Web
        {
            get { return (string)this["AlbumRemaining_Web"]; }
            set { this["AlbumRemaining_Web"] = value; }
        }
        #endregion
    }
}
