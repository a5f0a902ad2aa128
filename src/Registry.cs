/*
 * Groups projects, tag links, attachments, metrics and tags in dictionaries keyed by integer; the
 * constructor creates each one empty, so a new registry can be read and filled without null
 * checks.
 */
using System.Collections.Generic;

public class Registry
{
    public int NextId;

    public Dictionary<int, Project> Projects;

    public Dictionary<int, List<int>> TagLinks;

    public Dictionary<int, StagePanelBase> Attachments;

    public Dictionary<int, Statistics> Metrics;

    public Dictionary<int, Tag> Tags;

    public Registry()
    {
        Projects = new Dictionary<int, Project>();
        TagLinks = new Dictionary<int, List<int>>();
        Attachments = new Dictionary<int, StagePanelBase>();
        Metrics = new Dictionary<int, Statistics>();
        Tags = new Dictionary<int, Tag>();
    }
}

public class Tag
{
    public int Id;
}
