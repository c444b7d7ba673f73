-- 副屏参数表：本地库（SQLite）与服务器库（MariaDB）同一结构
CREATE TABLE vice_param (
    param_key VARCHAR(100) NOT NULL PRIMARY KEY,
    param_value VARCHAR(255)
);
