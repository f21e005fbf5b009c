namespace ASP { public class global_asax : Global { } }
