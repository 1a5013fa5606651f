// Stand-in of the "Aws" SQL Server database: H2's PostgreSQL server, started in this JVM, behind a relay on
// 127.0.0.1 that swaps psqlODBC's connect query, which H2 rejects, for a no-op of the same length.
// Arguments: the port, and the folder that holds the database (H2 serves it on the next port).
import java.io.InputStream;
import java.io.OutputStream;
import java.net.InetAddress;
import java.net.ServerSocket;
import java.net.Socket;
import static java.nio.charset.StandardCharsets.ISO_8859_1;

public class Relay {
    static final String ASKED = "SET extra_float_digits = 2;show transaction_isolation";
    static final String SENT = "SET CLIENT_MIN_MESSAGES =2;SET CLIENT_MIN_MESSAGES =2";

    public static void main(String[] args) throws Exception {
        int port = Integer.parseInt(args[0]);
        org.h2.tools.Server.createPgServer("-pgPort", "" + (port + 1), "-baseDir", args[1], "-ifExists").start();
        try (ServerSocket server = new ServerSocket(port, 50, InetAddress.getLoopbackAddress())) {
            while (true) {
                Socket client = server.accept();
                Socket h2 = new Socket(InetAddress.getLoopbackAddress(), port + 1);
                pump(client, h2, true);
                pump(h2, client, false);
            }
        }
    }

    static void pump(Socket from, Socket to, boolean swap) {
        new Thread(() -> {
            byte[] buffer = new byte[65536];
            try (InputStream in = from.getInputStream(); OutputStream out = to.getOutputStream()) {
                for (int n; (n = in.read(buffer)) > 0; ) {
                    byte[] bytes = java.util.Arrays.copyOf(buffer, n);
                    if (swap)
                        bytes = new String(bytes, ISO_8859_1).replace(ASKED, SENT).getBytes(ISO_8859_1);
                    out.write(bytes);
                    out.flush();
                }
            } catch (Exception closed) {
            }
        }).start();
    }
}
