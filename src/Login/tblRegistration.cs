using System.Runtime.Serialization;

namespace PhotoAlbum.Login
{
    [DataContract]
    public class tblRegistration
    {
        #region Properties
        [DataMember] public int Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int TotalAlbum_Mob { get; set; }
        [DataMember] public int AlbumCreated_Mob { get; set; }
        [DataMember] public int AlbumRemaining_Mob { get; set; }
        [DataMember] public int TotalAlbum_Web { get; set; }
        [DataMember] public int AlbumCreated_Web { get; set; }
        [DataMember] public int AlbumRemaining_Web { get; set; }
        #endregion
    }
}
