// Stand-in for the touch UI kit's types (the kit can't be had): two delegates name them and
// nothing calls a member, so they are empty.
public class vp_UIControl { }

public class vp_Touch { }
