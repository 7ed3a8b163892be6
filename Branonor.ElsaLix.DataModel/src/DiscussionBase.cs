namespace Branonor.ElsaLix.DataModel
{
    //This extra class is added to provide access to the CreatorName field without having
    //to specify the join to userprofile and the ProjectId to pull only appropriate data
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class DiscussionBase : Entity
    {
        #region Helper Properties (Not Saved to DB)

        /// <summary>
        /// Returns the creator name (not loaded by default)
        /// </summary>
        public string CreatorName
        {
            get
            {
                if (this["Creator"] == null)
                {
                    return null;
                }
                else
                {
                    User user = (User)this["Creator"];
                    if (user.Profile == null) {
                        return null;
                    } else
                    {
                        return user.Profile.FullName;
                    }
                }
            }
        }

        #endregion
    }
}
