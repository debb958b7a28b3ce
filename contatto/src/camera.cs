/*
 * Holds one camera's numeric ID, display name and URL as settable properties; the empty
 * constructor leaves them at zero and null.
 */
using System;

namespace contatto {
    public class Camera {
        int id;
        string name;
        string url;

        public int ID { get { return id; } set { id = value; } }
        public String Name { get { return name; } set { name = value; } }
        public String URL { get { return url; } set { url = value; } }

        public Camera() { }
        public Camera(int id, String name, String url) {
            this.id = id;
            this.name = name;
            this.url = url;
        }
    }
}
