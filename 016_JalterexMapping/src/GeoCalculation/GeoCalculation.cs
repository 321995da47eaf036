namespace Jalterex.Mapping.GeoCalculation
{
    /// <summary>
    /// Holds bounding box coordinates
    /// </summary>
    class Box
    {
        /// <summary>
        /// Holds left top coordinates of box
        /// </summary>
        private Point _min;
        /// <summary>
        /// Holds right bottom coordinates of box
        /// </summary>
        private Point _max;


        /// <summary>
        /// Gets or sets left top coordinates of box
        /// </summary>
        public Point min
        {
            get { return _min; }
            // The setter replaces the reference and accepts null.
            set { _min = value; }
        }
        /// <summary>
        /// Gets or sets right bottom coordinates of box
        /// </summary>
        public Point max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Method that takes new bounding box attributes and constructs new bounding box for a specific polygon
        /// </summary>
        /// <param name="new_min">Left Top coordinate of newly constructed box</param>
        /// <param name="new_max">Right Bottom coordinate of newly constructed box</param>
        public Box(Point new_min, Point new_max)
        {
            // Both points are stored by reference, not copied, so changing a Point afterwards
            // moves the box. Nothing checks that new_min lies before new_max.
            _min = new_min;
            _max = new_max;
        }
    }

    /// <summary>
    /// Holds two dimensional point item with integer type x and y coordinates
    /// </summary>
    class IPoint
    {
        /// <summary>
        /// Gets or sets x axis coordinate
        /// </summary>
        private int _x;
        /// <summary>
        /// Gets or sets y axis coordinate
        /// </summary>
        private int _y;


        /// <summary>
        /// Gets or sets x axis coordinate
        /// </summary>
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// Gets or sets y axis coordinate
        /// </summary>
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }


        /// <summary>
        /// Leaves both coordinates at 0.
        /// </summary>
        public IPoint() { }
        /// <summary>
        /// Method that takes new x and y coordinates and constructs a new two dimensional point with integer coordinates
        /// </summary>
        /// <param name="new_x">X axis coordinate of a new point</param>
        /// <param name="new_y">Y axis coordinate of a new point</param>
        public IPoint(int new_x, int new_y)
        {
            _x = new_x;
            _y = new_y;
        }
    }

    /// <summary>
    /// Holds two dimensional point item with double type x and y coordinates
    /// </summary>
    class Point
    {
        /// <summary>
        /// Gets or sets x axis coordinate
        /// </summary>
        private double _x;
        /// <summary>
        /// Gets or sets y axis coordinate
        /// </summary>
        private double _y;


        /// <summary>
        /// Gets or sets x axis coordinate
        /// </summary>
        public double x
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// Gets or sets y axis coordinate
        /// </summary>
        public double y
        {
            get { return _y; }
            set { _y = value; }
        }


        /// <summary>
        /// Method that takes new x and y coordinates and constructs a new two dimensional point
        /// </summary>
        /// <param name="new_x">X axis coordinate of a new point</param>
        /// <param name="new_y">Y axis coordinate of a new point</param>
        public Point(double new_x, double new_y)
        {
            // This Point is a mutable class with double coordinates, separate from
            // System.Drawing.Point. Every holder of the same instance sees changes to it.
            _x = new_x;
            _y = new_y;
        }
    }

    /// <summary>
    /// Holds coordinate range item. Range item has minimum and maximum value coordinates
    /// </summary>
    class Rng
    {
        /// <summary>
        /// Gets or sets minimum value coordinate
        /// </summary>
        private int _mn;
        /// <summary>
        /// Gets or sets maximum value coordinate
        /// </summary>

        private int _mx;

        /// <summary>
        /// Gets or sets minimum value coordinate
        /// </summary>
        public int mn
        {
            get { return _mn; }
            set { _mn = value; }
        }
        /// <summary>
        /// Gets or sets maximum value coordinate
        /// </summary>
        public int mx
        {
            get { return _mx; }
            set { _mx = value; }
        }

        /// <summary>
        /// Method that takes range of minimum and maximum value coordinates and constructs a new range item
        /// </summary>
        /// <param name="new_mn">Minimum value coordinate for a new range item</param>
        /// <param name="new_mx">Maximum value coordinate for a new range item</param>
        public Rng(int new_mn, int new_mx)
        {
            // The order of new_mn and new_mx is not checked, so a range may have mn greater than
            // mx.
            _mn = new_mn;
            _mx = new_mx;
        }

    }

    /// <summary>
    /// Holds vertex of a polygon item. Vertex item holds polygon vertex coordinates of x and y ranges and
    /// an overall index to which polygon this instance pertains
    /// </summary>
    class Vertex
    {
        /// <summary>
        /// Point at which vertex is located
        /// </summary>
        private IPoint _ip;
        /// <summary>
        /// A range of x axis coordinate
        /// </summary>
        private Rng _rx;
        /// <summary>
        /// A range of y axis coordinate
        /// </summary>
        private Rng _ry;
        /// <summary>
        /// Polygon to which vertex pertains
        /// </summary>
        private int _in;


        /// <summary>
        /// Gets or sets point at which vertex is located
        /// </summary>
        public IPoint ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        /// <summary>
        /// Gets or sets  a range of x axis coordinate
        /// </summary>
        public Rng rx
        {
            get { return _rx; }
            set { _rx = value; }
        }
        /// <summary>
        /// Gets or sets  a range of y axis coordinate
        /// </summary>
        public Rng ry
        {
            get { return _ry; }
            set { _ry = value; }
        }
        /// <summary>
        /// Gets or sets polygon to which vertex pertains
        /// </summary>
        public int In
        {
            get { return _in; }
            set { _in = value; }
        }

        /// <summary>
        /// Leaves ip, rx and ry null and In at 0, so callers must assign them before use.
        /// </summary>
        public Vertex() { }
        /// <summary>
        /// Method that takes new vertex item attributes and constructs a new vertex item of a specific polygon
        /// </summary>
        /// <param name="new_ip">Says where a new vertex is located</param>
        /// <param name="new_rx">Gets new x axis coordinate range</param>
        /// <param name="new_ry">Gets new y axis coordinate range</param>
        /// <param name="new_in">Says to which polygon is a new vertex pertains</param>
        public Vertex(IPoint new_ip, Rng new_rx, Rng new_ry, int new_in)
        {
            // The point and both ranges are kept by reference. A Rng shared between vertices
            // changes for all of them.
            _ip = new_ip;
            _rx = new_rx;
            _ry = new_ry;
            _in = new_in;
        }
    }
}
