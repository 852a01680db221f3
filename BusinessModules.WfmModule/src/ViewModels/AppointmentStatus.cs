namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// What happened to a schedule appointment since the last Apply; kept in
    /// WfmScheduleWindowViewModel.AppointmentsChanged by the appointment's id.
    /// </summary>
    public enum AppointmentStatus
    {
        Added,
        Updated,
        Deleted
    }
}
