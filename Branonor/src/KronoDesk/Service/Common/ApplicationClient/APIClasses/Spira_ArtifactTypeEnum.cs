namespace Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses
{
    /// <summary>
    /// Represents the different types of artifacts in the system
    /// </summary>
    public enum Spira_ArtifactTypeEnum
    {
        /// <summary>
        /// Used for holding attachment to projects
        /// </summary>
        Project = -1,
        /// <summary>
        /// Used to represent an artifact type that has not been filled in
        /// </summary>
        None = 0,

        /// <summary>
        /// A requirement artifact
        /// </summary>
        Requirement = 1,

        /// <summary>
        /// A test case artifact
        /// </summary>
        Test_Case = 2,

        /// <summary>
        /// A ticket or incident
        /// </summary>
        Incident = 3,

        /// <summary>
        /// A release or build (version)
        /// </summary>
        Release = 4,

        /// <summary>
        /// A test run (also known as a test set test case)
        /// </summary>
        Test_Run = 5,

        /// <summary>
        /// A task
        /// </summary>
        Task = 6,

        /// <summary>
        /// A test step (belongs to a test case)
        /// </summary>
        Test_Step = 7,

        /// <summary>
        /// A test set (a collection of test cases)
        /// </summary>
        Test_Set = 8,

        /// <summary>
        /// An automation host
        /// </summary>
        Automation_Host = 9,

        /// <summary>
        /// An automation engine
        /// </summary>
        Automation_Engine = 10
    }
}
