-- The program's two databases and the account that its connection strings name.
-- write() inserts VALUES(...) without column names: each table's columns stand in its bean's order.
-- Safe to load again: nothing that exists is dropped or changed.
CREATE DATABASE IF NOT EXISTS main_db;
CREATE DATABASE IF NOT EXISTS files_db;

USE main_db;

CREATE TABLE IF NOT EXISTS jobcard (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    title VARCHAR(255) NOT NULL DEFAULT '',
    first_names VARCHAR(255) NOT NULL DEFAULT '',
    surname VARCHAR(255) NOT NULL DEFAULT '',
    town VARCHAR(255) NOT NULL DEFAULT '',
    allocated_to VARCHAR(255) NOT NULL DEFAULT '',
    contract_date VARCHAR(10) NOT NULL DEFAULT '',
    completion_date VARCHAR(10) NOT NULL DEFAULT '',
    payment_due VARCHAR(10) NOT NULL DEFAULT '',
    contract_price DOUBLE NOT NULL DEFAULT 0,
    sale_price DOUBLE NOT NULL DEFAULT 0,
    total_funds DOUBLE NOT NULL DEFAULT 0,
    amount_outstanding DOUBLE NOT NULL DEFAULT 0,
    profit DOUBLE NOT NULL DEFAULT 0,
    total_com DOUBLE NOT NULL DEFAULT 0,
    override_amount DOUBLE NOT NULL DEFAULT 0,
    extra_cartage DOUBLE NOT NULL DEFAULT 0,
    extra_brick_added DOUBLE NOT NULL DEFAULT 0,
    salvage_metres DOUBLE NOT NULL DEFAULT 0,
    actual_metres DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS jobs (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    `order` INT NOT NULL DEFAULT 0,
    stock INT NOT NULL DEFAULT 0,
    total_price DOUBLE NOT NULL DEFAULT 0,
    rands_labour DOUBLE NOT NULL DEFAULT 0,
    rands_cartage DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS stock_as_is (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    job_id INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS order_stock (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    stockName VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS employee (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    name VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS labour_rate (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no'
);

CREATE TABLE IF NOT EXISTS leads (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no'
);

CREATE TABLE IF NOT EXISTS suppliers (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    supplier_name VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS stock (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    stock_code INT NOT NULL DEFAULT 0,
    `type` VARCHAR(255) NOT NULL DEFAULT '',
    colour VARCHAR(255) NOT NULL DEFAULT '',
    size VARCHAR(255) NOT NULL DEFAULT '',
    name VARCHAR(255) NOT NULL DEFAULT '',
    price_at_0 DOUBLE NOT NULL DEFAULT 0,
    price_at_5 DOUBLE NOT NULL DEFAULT 0,
    price_at_10 DOUBLE NOT NULL DEFAULT 0,
    price_at_15 DOUBLE NOT NULL DEFAULT 0,
    comm_price DOUBLE NOT NULL DEFAULT 0,
    special DOUBLE NOT NULL DEFAULT 0,
    brick_only_special DOUBLE NOT NULL DEFAULT 0,
    special_expires VARCHAR(10) NOT NULL DEFAULT ''
);

USE files_db;

CREATE TABLE IF NOT EXISTS efile (
    id INT AUTO_INCREMENT PRIMARY KEY,
    created BIGINT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0,
    deleted VARCHAR(10) NOT NULL DEFAULT 'no',
    `type` VARCHAR(255) NOT NULL DEFAULT '',
    extension VARCHAR(255) NOT NULL DEFAULT '',
    file_name VARCHAR(255) NOT NULL DEFAULT '',
    `date` VARCHAR(10) NOT NULL DEFAULT ''
);

CREATE USER IF NOT EXISTS '<db-user>'@'%' IDENTIFIED BY '<db-password>';
GRANT ALL PRIVILEGES ON main_db.* TO '<db-user>'@'%';
GRANT ALL PRIVILEGES ON files_db.* TO '<db-user>'@'%';
