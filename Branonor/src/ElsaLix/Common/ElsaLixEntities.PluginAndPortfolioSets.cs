/*
 * Gives the Entity Framework object context one lazily created ObjectSet for each entity set it
 * lists. The sets cover plugins and their settings, menus, pages and localization; portfolios and
 * project groups with their milestones, requirements and capabilities; source code links; history
 * records; and several view entity types. Every getter takes the same path: it returns the set
 * cached in its own field, or on the first read asks the inherited CreateObjectSet for the set
 * named by the string literal and stores the result. All cached sets belong to one context
 * instance, so objects added, deleted or attached through any of them are tracked by that context
 * and reach the database together on its SaveChanges. Reading a property runs no query; a query
 * runs only when the returned set, or a LINQ expression built on it, is enumerated.
 */
namespace Branonor.ElsaLix.Common
{
    public partial class ElsaLixEntities : global::System.Data.Entity.Core.Objects.ObjectContext
    {
        /// <summary>
        /// Each property is get-only, so callers can read the cached set but cannot replace it, and
        /// every later read in the same context sees the instance stored by the first.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_TaskPriority> R_TaskPriorities
        {
            // Trace: while _r_TaskPriorities is null, the right side of ?? calls CreateObjectSet
            // with "R_TaskPriorities", stores the result in the field and yields it as the value
            // of the assignment. On the next read the field is non-null and is returned without a
            // second call, so both reads give the same ObjectSet.
            get { return _r_TaskPriorities  ?? (_r_TaskPriorities = CreateObjectSet<Branonor.ElsaLix.DataModel.R_TaskPriority>("R_TaskPriorities")); }
        }
        /// <summary>
        /// The literal must equal the entity set name in the model exactly. It matches the property
        /// name throughout this file, but nothing ties the two together: renaming the property
        /// leaves the lookup working, while editing the string alone breaks it.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_AttachmentFolder> R_AttachmentFolders
        {
            // If CreateObjectSet throws, the assignment never runs. This happens, for example,
            // when no entity set of this name exists, or when its element type is not
            // R_AttachmentFolder. The field then stays null, so the next read repeats the lookup
            // and fails the same way.
            get { return _r_AttachmentFolders  ?? (_r_AttachmentFolders = CreateObjectSet<Branonor.ElsaLix.DataModel.R_AttachmentFolder>("R_AttachmentFolders")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_Portfolio> R_Portfolios
        {
            // A bare set name like "R_Portfolios" is resolved against the context's
            // DefaultContainerName. If that container name is not set, the unqualified string
            // cannot be resolved and CreateObjectSet throws on this first read.
            get { return _r_Portfolios  ?? (_r_Portfolios = CreateObjectSet<Branonor.ElsaLix.DataModel.R_Portfolio>("R_Portfolios")); }
        }
        /// <summary>
        /// Unlike its neighbours, R_ProjectMembership keeps the singular form in both the property
        /// and the set name. The string must follow the model's set name, so pluralizing it to
        /// match R_ProjectRoles would make the lookup fail.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectMembership> R_ProjectMembership
        {
            get { return _r_ProjectMembership  ?? (_r_ProjectMembership = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectMembership>("R_ProjectMembership")); }
        }
        /// <summary>
        /// When adding a set by copying a block, the field name must change in all three places.
        /// The field is typed ObjectSet of a specific entity, so the compiler rejects a block left
        /// pointing at a neighbour's cache of another type. The set name string gets no such check
        /// and fails only at run time.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectRole> R_ProjectRoles
        {
            // The parentheses around the assignment are required. ?? binds tighter than =, so
            // without them the expression would parse as an assignment to the result of ??, which
            // does not compile.
            get { return _r_ProjectRoles  ?? (_r_ProjectRoles = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectRole>("R_ProjectRoles")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectTemplate> R_ProjectTemplates
        {
            get { return _r_ProjectTemplates  ?? (_r_ProjectTemplates = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectTemplate>("R_ProjectTemplates")); }
        }
        /// <summary>
        /// The returned set serves both for queries and for staging changes. AddObject marks a new
        /// entity as Added in this context and DeleteObject marks a tracked one as Deleted. Neither
        /// reaches the database before SaveChanges.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.AutomationFloatingLicense> AutomationFloatingLicenses
        {
            get { return _automationFloatingLicenses  ?? (_automationFloatingLicenses = CreateObjectSet<Branonor.ElsaLix.DataModel.AutomationFloatingLicense>("AutomationFloatingLicenses")); }
        }
        /// <summary>
        /// Reading ProjectTeamUsers creates or queries no other set. Each lookup happens only on
        /// its own property's first read, so the cost of creating sets falls only on the sets a
        /// caller actually touches.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectTeamUser> ProjectTeamUsers
        {
            get { return _projectTeamUsers  ?? (_projectTeamUsers = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectTeamUser>("ProjectTeamUsers")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.Team> Teams
        {
            // Teams and ProjectTeamUsers keep separate caches and separate entity types. Staging a
            // change in one leaves the other set's cache untouched, though both sets write through
            // the same context.
            get { return _teams  ?? (_teams = CreateObjectSet<Branonor.ElsaLix.DataModel.Team>("Teams")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.Plugin> Plugins
        {
            // Plugins opens the first of the plugin-related sets that follow. Each one is an
            // independent lookup with its own field, so none needs Plugins to have been read
            // first.
            get { return _plugins  ?? (_plugins = CreateObjectSet<Branonor.ElsaLix.DataModel.Plugin>("Plugins")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginActionType> PluginActionTypes
        {
            // The generic argument fixes the element type that CreateObjectSet checks against the
            // named set. Changing PluginActionType here without changing the model set makes every
            // first read throw.
            get { return _pluginActionTypes  ?? (_pluginActionTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginActionType>("PluginActionTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginMenu> PluginMenus
        {
            // Menus and their entries are reached through two sets of one context. An entry added
            // here and its menu added through PluginMenus are saved by the same SaveChanges call,
            // in an order the context works out.
            get { return _pluginMenus  ?? (_pluginMenus = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginMenu>("PluginMenus")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginMenuEntry> PluginMenuEntries
        {
            get { return _pluginMenuEntries  ?? (_pluginMenuEntries = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginMenuEntry>("PluginMenuEntries")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginPage> PluginPages
        {
            // PluginPages, PluginPageColumns, PluginPageContents and PluginPageTypes each cache
            // their own set. Reading one leaves the other three fields as they were.
            get { return _pluginPages  ?? (_pluginPages = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginPage>("PluginPages")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginPageColumn> PluginPageColumns
        {
            get { return _pluginPageColumns  ?? (_pluginPageColumns = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginPageColumn>("PluginPageColumns")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginPageContent> PluginPageContents
        {
            // The field caches only the ObjectSet wrapper, not rows. Each enumeration of
            // PluginPageContents sends a fresh query. Under the default AppendOnly merge option,
            // rows whose keys are already tracked keep their in-memory values instead of the
            // database values.
            get { return _pluginPageContents  ?? (_pluginPageContents = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginPageContent>("PluginPageContents")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginPageType> PluginPageTypes
        {
            get { return _pluginPageTypes  ?? (_pluginPageTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginPageType>("PluginPageTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginProjectSetting> PluginProjectSettings
        {
            // Settings and their values sit in distinct sets. A value staged here and a new
            // setting staged through PluginProjectSettings are written together only when both are
            // added before the same SaveChanges.
            get { return _pluginProjectSettings  ?? (_pluginProjectSettings = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginProjectSetting>("PluginProjectSettings")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginProjectSettingValue> PluginProjectSettingValues
        {
            get { return _pluginProjectSettingValues  ?? (_pluginProjectSettingValues = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginProjectSettingValue>("PluginProjectSettingValues")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginSetting> PluginSettings
        {
            // PluginSettings and PluginSettingValues mirror the project-level pair above but use
            // different entity types and fields. Nothing here links the two pairs, so code working
            // on one level does not touch the other.
            get { return _pluginSettings  ?? (_pluginSettings = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginSetting>("PluginSettings")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginSettingValue> PluginSettingValues
        {
            get { return _pluginSettingValues  ?? (_pluginSettingValues = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginSettingValue>("PluginSettingValues")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginProject> PluginProjects
        {
            // The lookup string must name a set whose element type is PluginProject. A set of a
            // base or unrelated type under the same name causes the first read to throw instead of
            // returning a set.
            get { return _pluginProjects  ?? (_pluginProjects = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginProject>("PluginProjects")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginSettingType> PluginSettingTypes
        {
            get { return _pluginSettingTypes  ?? (_pluginSettingTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginSettingType>("PluginSettingTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginSettingGroup> PluginSettingGroups
        {
            // Creating this set binds it to this context only. Using PluginSettingGroups from
            // another ElsaLixEntities instance yields a different ObjectSet with its own tracking,
            // and entities from the two cannot be mixed in one save.
            get { return _pluginSettingGroups  ?? (_pluginSettingGroups = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginSettingGroup>("PluginSettingGroups")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomListValue> R_GlobalCustomListValues
        {
            // Declaration order has no effect. No set depends on another having been created
            // first, so the list value set can be read before R_GlobalCustomLists.
            get { return _r_GlobalCustomListValues  ?? (_r_GlobalCustomListValues = CreateObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomListValue>("R_GlobalCustomListValues")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomList> R_GlobalCustomLists
        {
            get { return _r_GlobalCustomLists  ?? (_r_GlobalCustomLists = CreateObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomList>("R_GlobalCustomLists")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomPropertyDefinition> R_GlobalCustomPropertyDefinitions
        {
            // Like every property here, this one performs a lookup at most once per successful
            // read. After the field is filled, repeated reads in loops cost only a null check.
            get { return _r_GlobalCustomPropertyDefinitions  ?? (_r_GlobalCustomPropertyDefinitions = CreateObjectSet<Branonor.ElsaLix.DataModel.R_GlobalCustomPropertyDefinition>("R_GlobalCustomPropertyDefinitions")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationCulture> PluginLocalizationCultures
        {
            // The four localization sets follow. Cultures, tokens, token types and values are each
            // reached through their own property, with no shared cache or combined loading.
            get { return _pluginLocalizationCultures  ?? (_pluginLocalizationCultures = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationCulture>("PluginLocalizationCultures")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationToken> PluginLocalizationTokens
        {
            get { return _pluginLocalizationTokens  ?? (_pluginLocalizationTokens = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationToken>("PluginLocalizationTokens")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationTokenType> PluginLocalizationTokenTypes
        {
            // PluginLocalizationTokenTypes is opened under the exact name
            // "PluginLocalizationTokenTypes". A typo in the literal still compiles and surfaces
            // only when this property is first read.
            get { return _pluginLocalizationTokenTypes  ?? (_pluginLocalizationTokenTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationTokenType>("PluginLocalizationTokenTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationValue> PluginLocalizationValues
        {
            get { return _pluginLocalizationValues  ?? (_pluginLocalizationValues = CreateObjectSet<Branonor.ElsaLix.DataModel.PluginLocalizationValue>("PluginLocalizationValues")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.BackgroundProcess> BackgroundProcesses
        {
            // BackgroundProcesses is an ordinary ObjectSet. Queries built on it are translated and
            // run by the provider, and filters written as LINQ on the set are applied in the
            // database rather than in memory.
            get { return _backgroundProcesses  ?? (_backgroundProcesses = CreateObjectSet<Branonor.ElsaLix.DataModel.BackgroundProcess>("BackgroundProcesses")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.Board> Boards
        {
            // Boards and BoardSavedViews are separate sets. Deleting a Board through DeleteObject
            // here does not by itself remove any BoardSavedView rows from the context.
            get { return _boards  ?? (_boards = CreateObjectSet<Branonor.ElsaLix.DataModel.Board>("Boards")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.BoardSavedView> BoardSavedViews
        {
            get { return _boardSavedViews  ?? (_boardSavedViews = CreateObjectSet<Branonor.ElsaLix.DataModel.BoardSavedView>("BoardSavedViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestone> PortfolioMilestones
        {
            // The portfolio milestone sets follow. Each has its own entity type, and the property
            // names mirror the set strings.
            get { return _portfolioMilestones  ?? (_portfolioMilestones = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestone>("PortfolioMilestones")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneProjectGroupMilestone> PortfolioMilestoneProjectGroupMilestones
        {
            // PortfolioMilestoneProjectGroupMilestones has its own entity type and set, distinct
            // from PortfolioMilestones and ProjectGroupMilestones. Adding to one of these three
            // sets never adds to the others.
            get { return _portfolioMilestoneProjectGroupMilestones  ?? (_portfolioMilestoneProjectGroupMilestones = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneProjectGroupMilestone>("PortfolioMilestoneProjectGroupMilestones")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneStatus> PortfolioMilestoneStati
        {
            // PortfolioMilestoneStati keeps the model's plural as it stands. The string decides
            // which set opens, while the generic argument PortfolioMilestoneStatus only fixes the
            // element type that is checked.
            get { return _portfolioMilestoneStati  ?? (_portfolioMilestoneStati = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneStatus>("PortfolioMilestoneStati")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneType> PortfolioMilestoneTypes
        {
            get { return _portfolioMilestoneTypes  ?? (_portfolioMilestoneTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioMilestoneType>("PortfolioMilestoneTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirement> PortfolioRequirements
        {
            get { return _portfolioRequirements  ?? (_portfolioRequirements = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirement>("PortfolioRequirements")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementPriority> PortfolioRequirementPriorities
        {
            // Priority, status and type sets for portfolio requirements each keep their own field.
            // The requirement set itself does not create them when it is read.
            get { return _portfolioRequirementPriorities  ?? (_portfolioRequirementPriorities = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementPriority>("PortfolioRequirementPriorities")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementProjectGroupRequirement> PortfolioRequirementProjectGroupRequirements
        {
            get { return _portfolioRequirementProjectGroupRequirements  ?? (_portfolioRequirementProjectGroupRequirements = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementProjectGroupRequirement>("PortfolioRequirementProjectGroupRequirements")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementStatus> PortfolioRequirementStatus
        {
            // Here the property and its set share the name of the entity type
            // PortfolioRequirementStatus. Because the generic argument is fully qualified, it
            // still denotes the type and cannot be taken for this property.
            get { return _portfolioRequirementStatus  ?? (_portfolioRequirementStatus = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementStatus>("PortfolioRequirementStatus")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementType> PortfolioRequirementTypes
        {
            get { return _portfolioRequirementTypes  ?? (_portfolioRequirementTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRequirementType>("PortfolioRequirementTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioRole> PortfolioRoles
        {
            get { return _portfolioRoles  ?? (_portfolioRoles = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioRole>("PortfolioRoles")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.PortfolioUser> PortfolioUsers
        {
            get { return _portfolioUsers  ?? (_portfolioUsers = CreateObjectSet<Branonor.ElsaLix.DataModel.PortfolioUser>("PortfolioUsers")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestone> ProjectGroupMilestones
        {
            // The project group milestone sets follow the same per-property cache.
            // ProjectGroupMilestoneStatus below also repeats its type name as the property name,
            // made unambiguous by the fully qualified argument.
            get { return _projectGroupMilestones  ?? (_projectGroupMilestones = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestone>("ProjectGroupMilestones")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneProjectRelease> ProjectGroupMilestoneProjectReleases
        {
            // ProjectGroupMilestoneProjectReleases and R_ProjectGroup_Milestone_Project_Releases
            // are different properties, fields, strings and entity types. Reading one never fills
            // the other's cache.
            get { return _projectGroupMilestoneProjectReleases  ?? (_projectGroupMilestoneProjectReleases = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneProjectRelease>("ProjectGroupMilestoneProjectReleases")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneStatus> ProjectGroupMilestoneStatus
        {
            get { return _projectGroupMilestoneStatus  ?? (_projectGroupMilestoneStatus = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneStatus>("ProjectGroupMilestoneStatus")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneType> ProjectGroupMilestoneTypes
        {
            get { return _projectGroupMilestoneTypes  ?? (_projectGroupMilestoneTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneType>("ProjectGroupMilestoneTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirement> ProjectGroupRequirements
        {
            // ProjectGroupRequirements opens the project group requirement sets, whose priority,
            // status and type companions follow with the same lazy rule.
            get { return _projectGroupRequirements  ?? (_projectGroupRequirements = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirement>("ProjectGroupRequirements")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementPriority> ProjectGroupRequirementPriorities
        {
            get { return _projectGroupRequirementPriorities  ?? (_projectGroupRequirementPriorities = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementPriority>("ProjectGroupRequirementPriorities")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementProjectRequirement> ProjectGroupRequirementProjectRequirements
        {
            // The set string is long and matches the property name letter for letter. When the
            // model renames this set, only the literal must change for lookups to keep working.
            get { return _projectGroupRequirementProjectRequirements  ?? (_projectGroupRequirementProjectRequirements = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementProjectRequirement>("ProjectGroupRequirementProjectRequirements")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementStatus> ProjectGroupRequirementStatus
        {
            get { return _projectGroupRequirementStatus  ?? (_projectGroupRequirementStatus = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementStatus>("ProjectGroupRequirementStatus")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementType> ProjectGroupRequirementTypes
        {
            get { return _projectGroupRequirementTypes  ?? (_projectGroupRequirementTypes = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementType>("ProjectGroupRequirementTypes")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateRequirementIncidentStatus> ProjectTemplateRequirementIncidentStati
        {
            // The three project template Stati sets differ only in element type and name. Each
            // checks its own entity type against the named set on first read.
            get { return _projectTemplateRequirementIncidentStati  ?? (_projectTemplateRequirementIncidentStati = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateRequirementIncidentStatus>("ProjectTemplateRequirementIncidentStati")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateRequirementStatus> ProjectTemplateRequirementStati
        {
            get { return _projectTemplateRequirementStati  ?? (_projectTemplateRequirementStati = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateRequirementStatus>("ProjectTemplateRequirementStati")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateTaskStatus> ProjectTemplateTaskStati
        {
            get { return _projectTemplateTaskStati  ?? (_projectTemplateTaskStati = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectTemplateTaskStatus>("ProjectTemplateTaskStati")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.SessionHistory> SessionHistories
        {
            // Reading SessionHistories and enumerating it returns rows as tracked entities by
            // default. Callers that only read can change the set's MergeOption to NoTracking
            // before querying.
            get { return _sessionHistories  ?? (_sessionHistories = CreateObjectSet<Branonor.ElsaLix.DataModel.SessionHistory>("SessionHistories")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_AttachmentVersion> R_AttachmentVersions
        {
            // Attachment versions, artifact sharings and source code sets follow. Their R_
            // prefixed names, like all others, are passed to CreateObjectSet unchanged.
            get { return _r_AttachmentVersions  ?? (_r_AttachmentVersions = CreateObjectSet<Branonor.ElsaLix.DataModel.R_AttachmentVersion>("R_AttachmentVersions")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectArtifactSharing> R_ProjectArtifactSharings
        {
            get { return _r_ProjectArtifactSharings  ?? (_r_ProjectArtifactSharings = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectArtifactSharing>("R_ProjectArtifactSharings")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_SourceCodeAssociation> R_SourceCodeAssociations
        {
            get { return _r_SourceCodeAssociations  ?? (_r_SourceCodeAssociations = CreateObjectSet<Branonor.ElsaLix.DataModel.R_SourceCodeAssociation>("R_SourceCodeAssociations")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_SourceCodeCommit> R_SourceCodeCommits
        {
            get { return _r_SourceCodeCommits  ?? (_r_SourceCodeCommits = CreateObjectSet<Branonor.ElsaLix.DataModel.R_SourceCodeCommit>("R_SourceCodeCommits")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.SystemHistoryChangesetView> SystemHistoryChangesetViews
        {
            // SystemHistoryChangesetViews is created the same way as the table-like sets above, so
            // nothing in this getter restricts writes. Whether changes to it can be saved depends
            // on the model's mapping.
            get { return _systemHistoryChangesetViews  ?? (_systemHistoryChangesetViews = CreateObjectSet<Branonor.ElsaLix.DataModel.SystemHistoryChangesetView>("SystemHistoryChangesetViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneView> ProjectGroupMilestoneViews1
        {
            // The trailing 1 belongs to the model's set name and must stay in both the property
            // and the string. This cache is separate from the one behind ProjectGroupMilestones.
            get { return _projectGroupMilestoneViews1  ?? (_projectGroupMilestoneViews1 = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupMilestoneView>("ProjectGroupMilestoneViews1")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.CapabilityView> CapabilityViews
        {
            get { return _capabilityViews  ?? (_capabilityViews = CreateObjectSet<Branonor.ElsaLix.DataModel.CapabilityView>("CapabilityViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.UserView> UserViews
        {
            // UserViews, UserSystemArtifactFields and UserSystemCustomPropertyFields each open a
            // separate set. Reading them is cheap until one is enumerated.
            get { return _userViews  ?? (_userViews = CreateObjectSet<Branonor.ElsaLix.DataModel.UserView>("UserViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.UserSystemArtifactField> UserSystemArtifactFields
        {
            get { return _userSystemArtifactFields  ?? (_userSystemArtifactFields = CreateObjectSet<Branonor.ElsaLix.DataModel.UserSystemArtifactField>("UserSystemArtifactFields")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.UserSystemCustomPropertyField> UserSystemCustomPropertyFields
        {
            get { return _userSystemCustomPropertyFields  ?? (_userSystemCustomPropertyFields = CreateObjectSet<Branonor.ElsaLix.DataModel.UserSystemCustomPropertyField>("UserSystemCustomPropertyFields")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementView> ProjectGroupRequirementViews
        {
            get { return _projectGroupRequirementViews  ?? (_projectGroupRequirementViews = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementView>("ProjectGroupRequirementViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementUser> ProjectGroupRequirementUsers
        {
            // ProjectGroupRequirementUsers is distinct from ProjectGroupRequirementViews above.
            // The two sets differ in element type, and each throws on first read only if its own
            // string or type fails to resolve.
            get { return _projectGroupRequirementUsers  ?? (_projectGroupRequirementUsers = CreateObjectSet<Branonor.ElsaLix.DataModel.ProjectGroupRequirementUser>("ProjectGroupRequirementUsers")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability> R_ProjectGroup_Capabilities
        {
            // The underscored R_ProjectGroup_ names are copied verbatim into the strings. Altering
            // or dropping an underscore in a literal makes the match against the model's set name
            // fail.
            get { return _r_ProjectGroup_Capabilities  ?? (_r_ProjectGroup_Capabilities = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability>("R_ProjectGroup_Capabilities")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Priority> R_ProjectGroup_Capability_Priorities
        {
            get { return _r_ProjectGroup_Capability_Priorities  ?? (_r_ProjectGroup_Capability_Priorities = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Priority>("R_ProjectGroup_Capability_Priorities")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Project_Requirement> R_ProjectGroup_Capability_Project_Requirements
        {
            // The capability sets for priorities, project requirements, statuses and types each
            // need their own element type to line up with the named set, as checked by
            // CreateObjectSet.
            get { return _r_ProjectGroup_Capability_Project_Requirements  ?? (_r_ProjectGroup_Capability_Project_Requirements = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Project_Requirement>("R_ProjectGroup_Capability_Project_Requirements")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Status> R_ProjectGroup_Capability_Statuses
        {
            get { return _r_ProjectGroup_Capability_Statuses  ?? (_r_ProjectGroup_Capability_Statuses = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Status>("R_ProjectGroup_Capability_Statuses")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Type> R_ProjectGroup_Capability_Types
        {
            get { return _r_ProjectGroup_Capability_Types  ?? (_r_ProjectGroup_Capability_Types = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Capability_Type>("R_ProjectGroup_Capability_Types")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Project_Release> R_ProjectGroup_Milestone_Project_Releases
        {
            // The R_ProjectGroup_Milestone sets mirror the capability sets above, with one
            // property, one field and one exact set name each.
            get { return _r_ProjectGroup_Milestone_Project_Releases  ?? (_r_ProjectGroup_Milestone_Project_Releases = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Project_Release>("R_ProjectGroup_Milestone_Project_Releases")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Status> R_ProjectGroup_Milestone_Statuses
        {
            get { return _r_ProjectGroup_Milestone_Statuses  ?? (_r_ProjectGroup_Milestone_Statuses = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Status>("R_ProjectGroup_Milestone_Statuses")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Type> R_ProjectGroup_Milestone_Types
        {
            get { return _r_ProjectGroup_Milestone_Types  ?? (_r_ProjectGroup_Milestone_Types = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone_Type>("R_ProjectGroup_Milestone_Types")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone> R_ProjectGroup_Milestones
        {
            get { return _r_ProjectGroup_Milestones  ?? (_r_ProjectGroup_Milestones = CreateObjectSet<Branonor.ElsaLix.DataModel.R_ProjectGroup_Milestone>("R_ProjectGroup_Milestones")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_Global_HistoryChangeSet> R_Global_HistoryChangeSets
        {
            // Change sets and their details come from two sets. Enumerating
            // R_Global_HistoryChangeSets does not load R_Global_HistoryDetails rows unless a query
            // on that set, or the model's navigation loading, asks for them.
            get { return _r_Global_HistoryChangeSets  ?? (_r_Global_HistoryChangeSets = CreateObjectSet<Branonor.ElsaLix.DataModel.R_Global_HistoryChangeSet>("R_Global_HistoryChangeSets")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.R_Global_HistoryDetail> R_Global_HistoryDetails
        {
            get { return _r_Global_HistoryDetails  ?? (_r_Global_HistoryDetails = CreateObjectSet<Branonor.ElsaLix.DataModel.R_Global_HistoryDetail>("R_Global_HistoryDetails")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.MilestoneReleaseView> MilestoneReleaseViews
        {
            // MilestoneReleaseViews is cached like every other set here. Once created, it lives as
            // long as this context instance and is not shared with other contexts.
            get { return _milestoneReleaseViews  ?? (_milestoneReleaseViews = CreateObjectSet<Branonor.ElsaLix.DataModel.MilestoneReleaseView>("MilestoneReleaseViews")); }
        }
        public System.Data.Entity.Core.Objects.ObjectSet<Branonor.ElsaLix.DataModel.SystemHistoryChangeListView> SystemHistoryChangeListViews
        {
            // The last set in the class follows the same rule as all the others: a null field
            // triggers a single lookup by exact name, and later reads return the stored instance.
            get { return _systemHistoryChangeListViews  ?? (_systemHistoryChangeListViews = CreateObjectSet<Branonor.ElsaLix.DataModel.SystemHistoryChangeListView>("SystemHistoryChangeListViews")); }
        }
    }
}
